using UnityEngine;

/// <summary>
/// Holds a point value; targY starts 50 pixels below mid-screen and rises 200 pixels per second.
/// </summary>
public class Point : MonoBehaviour
{


	public float Point1;
	float GetHitEffect;
	float targY;
	public Vector3 PointPosition;
	public GUISkin PointSkin;
	public GUISkin PointSkinShadow;
    // Use this for initialization
    void Start()
    {
		targY = Screen.height/2+50;
		PointPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
		// Frame-rate independent: about 200 pixels per second whatever the frame rate.
		targY -= Time.deltaTime*200;

    }
}
