/*
 * Each frame, drives the object's height and tilt from elapsed time so it bobs and rocks in place.
 */
using UnityEngine;

public class BobbingBoatScript : MonoBehaviour {


void Update () {
		
		Vector3 pos = transform.position;
		pos.y = Mathf.Cos(Time.time)*0.06F-0.15F;
		transform.position = pos;
		
		Vector3 angles = transform.eulerAngles;
		angles.x = Mathf.Sin(Time.time) * 5.0F;
		angles.z = Mathf.Sin(Time.time*0.8F) * 5.0F;
		transform.eulerAngles = angles;
	}
}
