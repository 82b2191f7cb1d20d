/*
 * Shares the ball and goal-midpoint references through a static instance.
 */
using UnityEngine;

public class EventManagers : MonoBehaviour
 {
	public GameObject footBall;
	public Transform goalpostmidPont;
	public static EventManagers instance;

    void Awake ()
    {
        instance = this;
    }
}
