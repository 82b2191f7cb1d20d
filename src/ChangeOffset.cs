/*
 * Scrolls this renderer's main texture offset at a constant speed per axis, computing each offset
 * from the time elapsed since a per-axis start time. It restarts that time when the offset passes
 * its limit, so the scroll loops. GamePaused and GameResume toggle enabled, which stops or
 * restarts Update.
 */
using UnityEngine;

public class ChangeOffset : MonoBehaviour {

	public float scrollSpeedX;
	public float scrollSpeedY;
	float offsetX;
	float offsetY;
	float startTimeX;
	float startTimeY;
	public bool _cloud;
	public float _timeLimitX;
	public float _timeLimitY;
	public float mdelaytime;
	
	// Use this for initialization
	void Start () {
		startTimeX = 0f;
		startTimeY = 0f;
		renderer.material.mainTextureOffset = new Vector2(0.0f, 0.0f);

		startTimeX = Time.time;
		startTimeY = Time.time;

		mdelaytime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		offsetX = (Time.time - startTimeX) * scrollSpeedX;
		offsetY = (Time.time - startTimeY) * scrollSpeedY;
		renderer.material.mainTextureOffset = new Vector2(offsetX, offsetY);

		// A positive X limit restarts when the offset rises above it, and a negative one when it
		// falls below it: speed -0.1 with limit -1 restarts after about 10 s.
		if(_timeLimitX >= 0f && offsetX > _timeLimitX)
		{
			startTimeX = Time.time;	
		}

		if(_timeLimitX < 0f && offsetX < _timeLimitX)
		{
			startTimeX = Time.time;	
		}
		
		if(offsetY > _timeLimitY)
		{
			startTimeY = Time.time;	
		}


	}
	public void GamePaused()
	{
		enabled = false;
	}
	public void GameResume()
	{
		enabled = true;
	}	
}
