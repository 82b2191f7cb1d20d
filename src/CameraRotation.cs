/*
 * Orbits the camera on an ellipse centred at x 0, z -12 with half-widths 10 in x and 6 in z,
 * making a lap about every 31 s. It faces the goalkeeper when one exists, and stops while rotation
 * is false.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {
	
	int tapCount;
	public static CameraRotation instance;
	public bool rotation = true;
	Vector3 endPosition;
	
	float a=-10f;
	float b=-6;

	// Use this for initialization
	void Start () 
	{
		instance = this;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(rotation)
		{
			Vector3 Pos = transform.position;
	
			Pos.z = 0- 12+ b* Mathf.Sin(Time.time* 0.2f);
			Pos.x = 0 + (-a)* Mathf.Cos(Time.time * 0.2f);
	
			transform.position = Pos;
		
			if(Goalkeeper.instance != null)
			{
				transform.LookAt(Goalkeeper.instance.transform);
			}
		}
	}
}
