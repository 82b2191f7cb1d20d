/*
 * Plays a defender's jump toward the ball's side. It finds the object named "Football", faces it
 * once, then watches the ball while GameManaging's start flag is set. With the ball within 25
 * units, it plays a left or right jump. The flag clears after more than a second of jumping or
 * once the ball is within 10 units. Height is pinned every frame.
 */
using UnityEngine;

public class Defender1 : MonoBehaviour 
{
    public static Defender1 instance;
	public bool isAnimationCalled=false;
    /// <summary>
    /// Counts seconds spent playing the jump; reset to zero each time it passes one second.
    /// </summary>
    float timer = 0;
    bool k = false;
    GameObject _football;
    

	void Start () 
	{
        instance = this;

        animation.Play("idle");
		
	}

	void Update () 
	{

        if (_football == null)
        {
            // Searched by name each frame until found; the defender faces the ball only on the
            // frame it is found.
            _football = GameObject.Find("Football");
            if (_football != null)
            {
                transform.LookAt(_football.transform);
            }
        }

       if(_football !=null)
        {
            // Also requires EventManagers to hold a ball before any animation logic runs.
            if(EventManagers.instance.footBall==null){return;}
            
            if (GameManaging.instance.isdefenderIdleanimation)
        {
            animation.Play("idle");
        }
        // A ball to the right on x plays "jumping left"; an exactly equal x plays neither jump.
        if (transform.position.x < _football.transform.position.x && isAnimationCalled == false)
        {
            if ((transform.position - _football.transform.position).magnitude < 25f)
            {
                
                if (GameManaging.instance.isdefenderAniamtionStart == true)
                {
                    animation.Play("jumping left");
                    timer = timer + Time.deltaTime;
                }

                // After more than one second of jumping the flag clears, so the jump is not
                // replayed every frame.
                if (timer > 1)
                {
                    GameManaging.instance.isdefenderAniamtionStart = false;
                    timer = 0f;
                }
                // A ball within 10 units also ends the jump early.
                if ((transform.position - _football.transform.position).magnitude < 10f)
                {
                    
                    GameManaging.instance.isdefenderAniamtionStart = false;
                }
            }
        }
        else if (transform.position.x > _football.transform.position.x && isAnimationCalled == false)
        {
            if ((transform.position - _football.transform.position).magnitude < 25f)
            {
                if (GameManaging.instance.isdefenderAniamtionStart == true)
                {
                    animation.Play("jumping right");
                    timer = timer + Time.deltaTime;
                }

                if (timer > 1)
                {
                    GameManaging.instance.isdefenderAniamtionStart = false;
                    timer = 0f;
                }
                if ((transform.position - _football.transform.position).magnitude < 10f)
                {
                    GameManaging.instance.isdefenderAniamtionStart = false;
                }
            }

        }
        Vector3 myPos = transform.position;
        // Pins the defender to a fixed height so animations cannot shift it vertically.
        myPos.y = -1.03f;
        transform.position = myPos;
    }
        
    }
}
