using UnityEngine;

public class TouchInput : MonoBehaviour {
	
	float touchDuration;
	public Touch touch;
	InputControl InputScript;
	
	public Vector3 position;
	RaycastHit hit ;
	Ray ray ;
	public LayerMask rayMask;


	void Start(){
		InputScript = GameObject.Find("!!!FPS Player").GetComponent<InputControl>();
	} 

	
	void Update () {
		AutoFire();
	}

	
	/// <summary>
	/// Casts a ray from the screen centre out to WeaponBehavior.WeaponRange every frame and drives
	/// fireHold from what it hits.
	/// </summary>
	void AutoFire(){
		touchDuration += Time.deltaTime;
		// Viewport point (0.5, 0.5) is the centre of the main camera's view.
		ray = Camera.main.ViewportPointToRay(new Vector3(0.5F, 0.5F, 0));
		if (Physics.Raycast (ray, out hit, WeaponBehavior.WeaponRange)) {			
			Debug.DrawLine(ray.origin, hit.point);

			// Only a collider tagged "Flesh" turns firing on; any other hit in range, or none, turns it off.
			if (hit.collider.gameObject.tag == "Flesh") {
				Debug.Log(hit.collider.gameObject.name);
				InputScript.fireHold = true;
}
			else
				InputScript.fireHold = false;
			}		
		else
			InputScript.fireHold = false;
		}		
	}	
