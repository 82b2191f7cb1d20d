/*
 * Sets Application.targetFrameRate to 60 in Awake, asking Unity for at most 60 frames per second.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
 
    private float lastInterval;
 
    private int frames = 0;
 
    public float fps;
 
    public float updateInterval = 0.5f;
 
    void Awake () {
		Application.targetFrameRate= 60;
    }
    void Start()
    {
        
    }
	
}
