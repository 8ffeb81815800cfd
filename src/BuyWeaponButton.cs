/*
 * Buys the gun selected by GunsController.gunno when clicked: if the PlayerPrefs "Earnings"
 * balance covers that gun's price, the price is subtracted and that gun's "GunN" flag is set to 1;
 * otherwise the insufficient-funds box is shown. A selection of 1 changes nothing. Hovering swaps
 * the button texture.
 */
using UnityEngine;

public class BuyWeaponButton : MonoBehaviour {

	public AudioClip btnClick;
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public GameObject insufficientbox;

	// Use this for initialization
	void Start () {
	// Hidden at start so it appears only after a failed purchase; nothing in this class hides it
	// again.
	insufficientbox.SetActive(false);
	}
	
	void OnMouseEnter()
	{
		guiTexture.texture = hoverTex;
		}

	void OnMouseExit()
	{
		guiTexture.texture = normalTex;
		}


	void OnMouseDown(){
	
		// The click sound plays only when the soundfx preference is exactly 1.
		if(PlayerPrefs.GetInt("soundfx")==1)
		{
		audio.PlayOneShot(btnClick,0.3f);
		}
		
		if(GunsController.gunno==1){

			}
		else if(GunsController.gunno==2){

			// Example: with 5000 earnings, buying gun 2 leaves 2000. An exact balance of 3000 is
			// enough and leaves 0.
			if(PlayerPrefs.GetInt("Earnings") >= 3000){
				int value = PlayerPrefs.GetInt("Earnings")-3000;
				PlayerPrefs.SetInt("Earnings",value);
				PlayerPrefs.SetInt("Gun2",1);
								}
			else{
				insufficientbox.SetActive(true);
			}
		}
		else if(GunsController.gunno==3){
			
			if(PlayerPrefs.GetInt("Earnings") >= 7000){
				int value = PlayerPrefs.GetInt("Earnings")-7000;
				PlayerPrefs.SetInt("Earnings",value);
				PlayerPrefs.SetInt("Gun3",1);
			}
			else{
				insufficientbox.SetActive(true);
			}
		}
		else if(GunsController.gunno==4){
			
			if(PlayerPrefs.GetInt("Earnings") >= 10000){
				int value = PlayerPrefs.GetInt("Earnings")-10000;
				PlayerPrefs.SetInt("Earnings",value);
				PlayerPrefs.SetInt("Gun4",1);
			}
			else{
				insufficientbox.SetActive(true);
			}
		}
		else if(GunsController.gunno==5){
			
			if(PlayerPrefs.GetInt("Earnings") >= 12000){
				int value = PlayerPrefs.GetInt("Earnings")-12000;
				PlayerPrefs.SetInt("Earnings",value);
				PlayerPrefs.SetInt("Gun5",1);
			}
			else{
				insufficientbox.SetActive(true);
			}
		}
		}
	}
