/*
 * Left arrow for four campaign level groups, reading and lowering the static
 * CurrentLevel.levelcount that rightLevelChange raises. At 1 it always shows lastTex and hover has
 * no effect; otherwise it swaps normal and hover textures. A click plays an optional sound, stops
 * the current group's animation, starts the previous group's, then decrements the count.
 */
using UnityEngine;

public class leftLevelChange: MonoBehaviour 
{
	public AudioClip btnClick;	
	
	public GameObject compaign1Levels;
	public GameObject compaign2Levels;
	public GameObject compaign3Levels;
	public GameObject compaign4Levels;	
	
	/// <summary>
	/// Lets Update restore bgnormalTex only once after the count leaves 1, so it does not override
	/// the hover texture every frame.
	/// </summary>
	private bool onetime = true;
	
	public Texture2D bgnormalTex;
	public Texture2D bghoverTex;
	public Texture2D lastTex;
	void Awake (){

		onetime = true;
		
		if(CurrentLevel.levelcount==1)
		{
			guiTexture.texture=lastTex;	
			
		}
		else{

			guiTexture.texture=bgnormalTex;
		}
	}

	void OnMouseEnter()
	{

		if(CurrentLevel.levelcount==1)
		{
			guiTexture.texture=lastTex;	
			
		}
		else{		
			guiTexture.texture=bghoverTex;
		}		
	}
	
	void OnMouseExit()
	{
		if(CurrentLevel.levelcount==1)
		{
			guiTexture.texture=lastTex;	
			
		}
		else{	

			guiTexture.texture=bgnormalTex;
		}	
	}

	void Update(){

		if(CurrentLevel.levelcount==1)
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
		
		// Example: at 3, group 3 stops, group 2 loads, and the count becomes 2.
		if(CurrentLevel.levelcount==4)
		{
			Compaign4Animation c4 = compaign4Levels.GetComponent<Compaign4Animation>();
			c4.stopanimation();	
			
			compaign3Animation three= compaign3Levels.GetComponent<compaign3Animation>();
			three.loadAnimation();
		}
		else if(CurrentLevel.levelcount==3)
		{
			compaign3Animation three= compaign3Levels.GetComponent<compaign3Animation>();
			three.stopanimation();	
			
			compaign2Animation two= compaign2Levels.GetComponent<compaign2Animation>();
			two.loadAnimation();
		}
		else if(CurrentLevel.levelcount==2)
		{
			compaign2Animation two= compaign2Levels.GetComponent<compaign2Animation>();
			two.stopanimation();		
			
			compaign1Animation one= compaign1Levels.GetComponent<compaign1Animation>();
			one.loadAnimation();
		}
			// The count stops at 1, so a click there only plays the sound.
			if(CurrentLevel.levelcount>1)
		     	{
			CurrentLevel.levelcount-=1;
			}
	}
}
