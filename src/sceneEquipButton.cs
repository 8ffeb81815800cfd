/*
 * Equip button: on click, it reads the weapon chosen in sceneGunsController.gunno (1 to 5) and
 * saves it under the "Gun" PlayerPrefs key. It then sets PlayerWeapons.backupWeapon and raises
 * exactly one InputControl weapon-select flag while clearing the other four. Hover swaps between
 * two GUI textures.
 */
using UnityEngine;

public class sceneEquipButton : MonoBehaviour 
{
	public InputControl InputComponent;

	public AudioClip btnClick;
	public Texture2D normalTex;
	public Texture2D hoverTex;	
	public PlayerWeapons PW;


	void Start (){
		
	}
	
	void OnMouseEnter()
	{
		guiTexture.texture=hoverTex;
	}
	
	void OnMouseExit()
	{
		guiTexture.texture=normalTex;
	}

	void OnMouseDown ()
	{
		if(PlayerPrefs.GetInt("soundfx")==1){
			audio.PlayOneShot(btnClick, 0.3f);}
		
			// Mapping by gunno: 1 gives backup 5 and flag 4, 2 gives 7 and flag 6, 3 gives 6 and
			// flag 5, 4 gives 4 and flag 3, and 5 gives 8 and flag 7. Any other value changes
			// nothing beyond the click sound.
			if(sceneGunsController.gunno==1)
			{			
			PlayerPrefs.SetInt("Gun",1);
				PW.backupWeapon = 5;
			// All five flags are written so that a flag raised by an earlier click does not stay
			// set.
			InputComponent.selectWeap4Press = true;			
			InputComponent.selectWeap6Press = false;			
			InputComponent.selectWeap5Press = false;			
			InputComponent.selectWeap3Press = false;				
			InputComponent.selectWeap7Press = false;				
			}
		 
		else if(sceneGunsController.gunno==2)
			 {
			PlayerPrefs.SetInt("Gun",2);
				PW.backupWeapon = 7;
			InputComponent.selectWeap4Press = false;			
			InputComponent.selectWeap6Press = true;			
			InputComponent.selectWeap5Press = false;			
			InputComponent.selectWeap3Press = false;
			InputComponent.selectWeap7Press = false;				
			}
		 
		else if(sceneGunsController.gunno==3)
		{
			PlayerPrefs.SetInt("Gun",3);
				PW.backupWeapon = 6;
			InputComponent.selectWeap4Press = false;			
			InputComponent.selectWeap6Press = false;			
			InputComponent.selectWeap5Press = true;			
			InputComponent.selectWeap3Press = false;		
			InputComponent.selectWeap7Press = false;				
		}
		
		else if(sceneGunsController.gunno==4)
		{
			PlayerPrefs.SetInt("Gun",4);
				PW.backupWeapon = 4;
			InputComponent.selectWeap4Press = false;			
			InputComponent.selectWeap6Press = false;			
			InputComponent.selectWeap5Press = false;			
			InputComponent.selectWeap3Press = true;	
			InputComponent.selectWeap7Press = false;				
		}
		
		else if(sceneGunsController.gunno==5)
		{
			PlayerPrefs.SetInt("Gun",5);
				PW.backupWeapon = 8;
			InputComponent.selectWeap4Press = false;			
			InputComponent.selectWeap6Press = false;			
			InputComponent.selectWeap5Press = false;			
			InputComponent.selectWeap3Press = false;		
			InputComponent.selectWeap7Press = true;				
		}
	}		
}
