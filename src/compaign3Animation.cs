using UnityEngine;

// Sits on the level group of one campaign page.
public class compaign3Animation : MonoBehaviour {

	public void loadAnimation(){
		gameObject.SetActive(true);
	}

	public void stopanimation(){
		gameObject.SetActive(false);
	}
}
