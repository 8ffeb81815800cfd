using UnityEngine;

public class BlinkingMark : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// First call comes after 10 seconds, then every 10; each call widens x scale by 11.
		InvokeRepeating("waight",10,10);
	}

	// Update is called once per frame
	void Update () {
	
	}
	void waight(){
	transform.localScale += new Vector3(10, 0, 0);
	transform.localScale += new Vector3(1, 0, 0);
	}
}
