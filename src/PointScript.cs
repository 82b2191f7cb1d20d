/*
 * Records the start position and lowers targY from half the screen height plus 50 by 200 per
 * second.
 */
using UnityEngine;

public class PointScript : MonoBehaviour
{
	public float Point1;
	private float GetHitEffect;
	private float targY;
	public Vector3 PointPosition;
	public GUISkin PointSkin;
	public GUISkin PointSkinShadow;

	
void Start ()
{
		targY = (Screen.height/2) + 50;
		PointPosition =this.gameObject.transform.position;
		
		
}

	void Update ()
	{
		targY -= Time.deltaTime * 200;
		
	}
}
