/*
 * Right arrow counterpart to leftLevelChange: reads and advances the same static
 * CurrentLevel.levelcount across four campaign level groups. At 4 it always shows lastTex and
 * hover has no effect; otherwise it swaps normal and hover textures. A click plays an optional
 * sound, stops the current group's animation, starts the next group's, then increments the count,
 * capped at 4.
 */
using UnityEngine;

public class rightLevelChange: MonoBehaviour 
{
	public AudioClip btnClick;	
	
	public GameObject compaign1Levels;
	public GameObject compaign2Levels;
	public GameObject compaign3Levels;
	public GameObject compaign4Levels;	
	
	public Texture2D bgnormalTex;
	public Texture2D bghoverTex;
	public Texture2D lastTex;

	/// <summary>
	/// Lets Update reset to bgnormalTex only once after the count leaves 4, so it does not override
	/// the hover texture every frame.
	/// </summary>
	private bool onetime = true;
	
	void Awake (){

		onetime = true;
		
		if(CurrentLevel.levelcount==4)
		{
			guiTexture.texture=lastTex;	
		
		}
		else{

			guiTexture.texture=bgnormalTex;
		}
	}
	void OnMouseEnter()
	{

		if(CurrentLevel.levelcount==4)
		{
			guiTexture.texture=lastTex;	

		}
		else{		
			guiTexture.texture=bghoverTex;
		}		
	}
	
	void OnMouseExit()
	{
		if(CurrentLevel.levelcount==4)
		{
			guiTexture.texture=lastTex;	
			
		}
		else{	

			guiTexture.texture=bgnormalTex;
		}	
	}

	void Update(){

		if(CurrentLevel.levelcount==4)
		{
			guiTexture.texture=lastTex;
			onetime = true;
		}
		else{
			if(onetime)
			{
				guiTexture.texture=bgnormalTex;
				onetime = false;
			}
			
		}			

	}

	void OnMouseDown ()
	{

		if(PlayerPrefs.GetInt("soundfx")==1){
		audio.PlayOneShot(btnClick, 0.3f);}
		// Example: at 2, group 2 stops, group 3 loads, and the count becomes 3.
		if(CurrentLevel.levelcount==1)
		{
			compaign1Animation one= compaign1Levels.GetComponent<compaign1Animation>();
			one.stopanimation();
			
			compaign2Animation two= compaign2Levels.GetComponent<compaign2Animation>();
			two.loadAnimation();

		}
		else if(CurrentLevel.levelcount==2)
		{
			compaign2Animation two= compaign2Levels.GetComponent<compaign2Animation>();
			two.stopanimation();
			
			compaign3Animation three= compaign3Levels.GetComponent<compaign3Animation>();
			three.loadAnimation();

		}
		else if(CurrentLevel.levelcount==3)
		{
			compaign3Animation three = compaign3Levels.GetComponent<compaign3Animation>();
			three.stopanimation();
			
			Compaign4Animation c4 = compaign4Levels.GetComponent<Compaign4Animation>();
			c4.loadAnimation();
		}
		// At 4 no branch above runs and the count stays where it is.
		if(CurrentLevel.levelcount<=3)
		{
			CurrentLevel.levelcount+=1;
		}
			
			
	}
}
