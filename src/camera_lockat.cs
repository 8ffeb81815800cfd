/*
 * Each frame, rotates cameramove so its forward axis points at camerapoint.
 */
using UnityEngine;

public class camera_lockat : MonoBehaviour 
{
		
	public Transform camerapoint;
	public Transform cameramove;
	public float distance ;
 
	void Start () 
	{
 
	}
 
	void Update () 
	{
		cameramove.LookAt(camerapoint);
	}
}
