/*
 * Saves the camera's starting position and Euler rotation in Awake, so CameraScripting can restore
 * that exact pose after every kick.
 */
using UnityEngine;

public class CameraSetting : MonoBehaviour 
{
	public Vector3 cameraInitialPosition;
	public GameObject football;
	public Vector3 cameraInitialRotation;
	public float cameraRotation;


	void Awake ()
	{
		cameraInitialPosition = transform.position;

		cameraInitialRotation = transform.eulerAngles;

	}
	public void Pause() 
	{
		if(enabled) { enabled = false; }
	}
	
	public void Resume() 
	{
		if(!enabled) { enabled = true; }
	}
	
}
