/*
 * Gives other code static access to the football and the goal midpoint, set in Awake.
 */
using UnityEngine;

public class EventManager : MonoBehaviour 
{
	public GameObject footBall;
	public Transform goalpostmidPont;
	public static EventManager instance;
	void Awake () 
	{
		instance = this;
		
	}
}
