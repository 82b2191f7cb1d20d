/*
 * Plays a defender's jump toward the ball held by EventManagers. It faces the ball once in Start
 * if one exists. Each frame it plays a left or right jump while GameManaging's start flag is set
 * and the ball is within 25 units. It clears the flag once the ball is within 5 units, and its
 * height is pinned every frame.
 */
using UnityEngine;

public class DefenderScripting : MonoBehaviour 
{
    public static DefenderScripting instance;
	public bool isAnimationCalled=false;

	void Start () 
	{
        instance = this;
		
		animation.Play("idle");

	    // If no ball exists yet at Start, the defender keeps its placed orientation.
	    if(EventManagers.instance.footBall!=null)
		{
			transform.LookAt(EventManagers.instance.footBall.transform);
		}

	}


	void Update () 
	{

        // Unity's null check also covers a destroyed ball, skipping everything including the
        // height lock.
        if (!EventManagers.instance.footBall) { return; }
		if(GameManaging.instance.isdefenderIdleanimation)
		{
			animation.Play("idle");
		}
        if (transform.position.x < EventManagers.instance.footBall.transform.position.x && isAnimationCalled == false)
        {
			if((transform.position - EventManagers.instance.footBall.transform.position).magnitude < 25f)
			{
				if(GameManaging.instance.isdefenderAniamtionStart==true)
				{
                    animation.Play("jumping left");
				}
				// Within 5 units the shared flag is cleared, so the jump is not retriggered on
				// later frames.
				if ((transform.position - EventManagers.instance.footBall.transform.position).magnitude< 5f)
                {
                    GameManaging.instance.isdefenderAniamtionStart = false;
                }
            }
            
        }
			
		if(transform.position.x > EventManagers.instance.footBall.transform.position.x && isAnimationCalled == false)
		{
			if((transform.position - EventManagers.instance.footBall.transform.position).magnitude < 25f)
			{
				if(GameManaging.instance.isdefenderAniamtionStart==true)
				{
						animation.Play("jumping right");
				}
				if((transform.position - EventManagers.instance.footBall.transform.position).magnitude < 5f)
                {
                    GameManaging.instance.isdefenderAniamtionStart = false;
                }

			}	
		
		}
		
		

		Vector3 myPos = transform.position;
		myPos.y = -1.03f; //Locks the avatar y-axis
		transform.position = myPos;

    }
}
