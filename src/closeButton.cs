/*
 * Close button: swaps GUI textures on hover, and on click plays an optional sound, clears
 * sceneGunsController.weaponbox, hides its parent object and reactivates the other referenced
 * objects.
 */
using UnityEngine;

public class closeButton: MonoBehaviour 
{
	public AudioClip btnClick;
	public Texture2D normalTex;
	public Texture2D hoverTex;

	public GameObject extrastuff;
	public GameObject playerobj;
	public GameObject weaponcamera;
	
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
		
		
		weaponcamera.SetActive(true);
		sceneGunsController.weaponbox =false;
		// Deactivates the parent, so this button disappears along with it.
		transform.parent.gameObject.SetActive(false);
		extrastuff.SetActive(true);
		playerobj.SetActive(true);

	}		
}
