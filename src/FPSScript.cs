/*
 * Caps the frame rate at 60 and recalculates fps about every half second from frames counted over
 * real elapsed time.
 */
using UnityEngine;


public class FPSScript : MonoBehaviour {
	
	void Awake ()
    {
		Application.targetFrameRate=60;	
	}
	
	private float lastInterval;
	private int frames = 0;
	public float fps;
	public float updateInterval = 0.5f;
	
	void Start() 
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	
	void Update ()
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if(timeNow > lastInterval + updateInterval)
		{
			// For example, 31 frames over 0.51 seconds gives about 60.8.
			fps = frames / (timeNow - lastInterval);
			frames = 0;
			lastInterval = timeNow;
		}
    }
}
