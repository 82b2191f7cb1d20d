/*
 * Records the object's starting position and euler rotation in Awake, before any Start runs.
 */
using UnityEngine;

public class camera : MonoBehaviour {
	public Vector3 cameraInitialPosition;
	public GameObject football;
	public Vector3 cameraInitialRotation;
	public float cameraRotation;
	
	
	void Awake() {
		cameraInitialPosition=transform.position;
		cameraInitialRotation=transform.eulerAngles;
	}
	
	}
