/*
 * Calls Init, then loads scene 0 once two seconds have passed.
 */
using UnityEngine;

public class FailedEvent : GUIItemsManager {

	float mtime;
	
	void Start () {
		Init();
		mtime = Time.time;
	}
	
	void Update () {
		if(Time.time - mtime > 2f)
		{
			Application.LoadLevel(0);	
		}
	}
}
