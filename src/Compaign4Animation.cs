using UnityEngine;

// Sits on the level group of one campaign page.
public class Compaign4Animation : MonoBehaviour {

	public void loadAnimation(){
		gameObject.SetActive(true);
	}

	public void stopanimation(){
		gameObject.SetActive(false);
	}
}
