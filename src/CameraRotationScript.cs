/*
 * Orbits the camera on an ellipse in x and z while rotation is true, aiming it each frame.
 */
using UnityEngine;
 
public class CameraRotationScript : MonoBehaviour
{
	int tapCount;
	public static CameraRotationScript instance;
	private Vector3 endPosition;
	public bool _lookTarget;
	public Transform _target;
	float a = -10f;
	float b = -6f ;
	
	public bool rotation = true;
	void Start ()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(rotation)
		{
			Vector3 pos = transform.position;
			// With b = -6 and a = -10, x = 10cos(0.2t) and z = -12 - 6sin(0.2t). One lap takes
			// about 31 seconds, and y is left unchanged.
			pos.z = -12f + b * Mathf.Sin(Time.time * 0.2f);
			pos.x = 0f + -a * Mathf.Cos(Time.time * 0.2f);
			transform.position = pos;
			if(GoalkeeperScript.instance != null)
			{
				
				transform.LookAt(GoalkeeperScript.instance.transform);
				
			}
			// This runs after the goalkeeper LookAt, so _target wins when both apply.
			if(_lookTarget)
			{
				transform.LookAt(_target);
			}
		}
		
	}
}
