/*
 * Launches the ball once GameManaging.instance._throwAi turns true, with a speed worked out in
 * Start from a chosen target and a launch angle that depends on the tournament stage. On launch,
 * Update sets the velocity and spin, shows the shadow, switches the camera and may arm a curve. A
 * little later it draws again to pick a sideways velocity from the left or right array, by the
 * ball's x side. For a short time it then blends that velocity into the ball's x and y velocity.
 */
using UnityEngine;
using System.Collections;

public class AiThrowBall : MonoBehaviour {
	
	public Transform _target;

	public ProjectileVelocity _ballVelcity;
	public CameraScripting mscript;

	/// <summary>
	/// Seconds ThrowAiBall1 waits before it launches the ball.
	/// </summary>
	public float _delay; 
		
	/// <summary>
	/// Computed once in Start and multiplied by 1.3 along the ball's forward at launch.
	/// </summary>
	float mspeed;
	float angle;
	bool mlaunched;
	bool mcurve;
	float mlaunchTime;
	/// <summary>
	/// While true, Update bends the ball's velocity each frame; it is cleared 0.6 s after
	/// mcurveStartTime.
	/// </summary>
	public bool givenCurve;
	Vector3 mvLateralVelToSet;
	Vector3 mvLateralVelocity;
	/// <summary>
	/// Each array must be non-empty whenever a curve is picked for its side, since Range(0, 0)
	/// gives 0 and indexing an empty array throws.
	/// </summary>
	public Vector3[] _storeCurvePointRight;
	public Vector3[] _storeCurvePointLeft;
	float mcurveStartTime;
	
	GameObject shadow;

	void Start () 
	{
		// The target comes from TargetSelection for this ball, not from the _target field.
		Transform target = TargetSelection.instance.Target(transform);	
		Transform Ball = transform;	

		shadow = GameObject.Find("football shadow");
		// qmatch and semimatch share the semifinal angle, finalmatch has its own, and lmatch or
		// any other state uses SetAngle.
		if(TournamentControll.instance._currentMatchState == TournamentControll.eGameState.qmatch)
		{
			angle = TargetSelection.instance.SetAnglesemifinal();
		}
		else if(TournamentControll.instance._currentMatchState == TournamentControll.eGameState.semimatch)
		{
			angle = TargetSelection.instance.SetAnglesemifinal();
		}
		else if(TournamentControll.instance._currentMatchState == TournamentControll.eGameState.finalmatch)
		{
			angle = TargetSelection.instance.SetAnglefinal();
		}
		else if(TournamentControll.instance._currentMatchState == TournamentControll.eGameState.lmatch)
		{
			angle = TargetSelection.instance.SetAngle();
		}
		else 	
		{
			angle = TargetSelection.instance.SetAngle();
		}
		// The speed depends on the angle, so the angle must be chosen first.
		mspeed = ProjectileSpeed.instance.InitialVelocity(target.position, Ball, angle);
	}
	
	
	void Update ()
	{
		// mlaunched makes the launch run only once, on the first frame
		// GameManaging.instance._throwAi is true.
		if(!mlaunched)
		{
			if(GameManaging.instance._throwAi == true)
			{		
				mlaunched =true;
				 
				// With mspeed 10, the ball leaves at 13 units per second along its forward.
				rigidbody.velocity = transform.forward.normalized * mspeed * 1.3f;
				
			  	// Find returns null when no object has that name, so the shadow is optional.
			  	if(shadow !=null)
				{
					shadow.renderer.enabled = true;
				}
				rigidbody.angularVelocity = transform.forward.normalized * 10;	
				
				// Needs an object named Main Camera with a CameraScripting component, or this line
				// throws.
				mscript = GameObject.Find("Main Camera").GetComponent<CameraScripting>();
				
				mscript.SwitchCamera(transform,true);
				GameManaging.instance.PlayerHItGoal = false;
				
				mlaunchTime = Time.time;
				// Integer Range(0,4) returns 0 to 3, so a curve is armed in 2 of 4 draws.
				int mrand = UnityEngine.Random.Range(0,4);
				
				if(mrand == 0 || mrand ==1 )
				{
					mcurve = true;
					mcurveStartTime = Time.time;
				}
			}				
		}
		// Runs on the first frame more than 0.1 s after launch, and clearing mcurve means a curve
		// is picked at most once.
		if(mcurve)
		{
			if(Time.time- mlaunchTime > 0.1f)
			{
				mcurve = false;
				
				// Cases 0, 1 and 3 pick from the array for the ball's side of x, with a narrower
				// band around zero in case 0, and case 2 adds no curve. A ball inside the band
				// gets none.
				int mrand = UnityEngine.Random.Range(0,4);
				switch (mrand){
					
					case 0:
					if(transform.position.x < -0.0108784f )
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointLeft.Length); 
						mvLateralVelToSet = _storeCurvePointLeft[i];
						givenCurve = true;
					}
					else if(transform.position.x > 0.0108784f )
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointRight.Length); 
						mvLateralVelToSet = _storeCurvePointRight[i];
						givenCurve = true;
					}
					break;
					
					case 1:
					if(transform.position.x < -0.108784f)
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointLeft.Length); 
						mvLateralVelToSet = _storeCurvePointLeft[i];
						givenCurve = true;
					}
					else if(transform.position.x > 0.108784f )
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointRight.Length); 
						mvLateralVelToSet = _storeCurvePointRight[i];
						givenCurve = true;
					}
					break;
					
					case 2:
					
					
					break;
					
					case 3:

					if(transform.position.x < -0.108784f )
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointLeft.Length); 
						mvLateralVelToSet = _storeCurvePointLeft[i];
						givenCurve = true;
					}
					else if(transform.position.x > 0.108784f )
					{
						int i = UnityEngine.Random.Range(0,_storeCurvePointRight.Length); 
						mvLateralVelToSet = _storeCurvePointRight[i];
						givenCurve = true;
					}
					break;
				
					case 4:
				
					break;
				}
			}
		}
		// The curve starts at launch time, so it lasts until about 0.6 s after launch, and the
		// frame that clears the flag still applies it.
		if(givenCurve==true)
		{
			if(Time.time-  mcurveStartTime > 0.6f)
			{
				givenCurve =false;
			}
			Vector3 Velocity = rigidbody.velocity;	
			
			// Targets of magnitude 1 or less are never blended, so mvLateralVelocity stays zero.
			// Otherwise it moves halfway each frame, for example 4, 6, then 7 toward an x of 8.
			if(mvLateralVelToSet.magnitude > 1)	
			{
				mvLateralVelocity = Vector3.Lerp(mvLateralVelocity, mvLateralVelToSet / 1, 0.5f );		
			}
			
			// With a lateral x of 4 and a 0.02 s fixed step, the x velocity rises by 0.08 each
			// frame.
			Velocity.x += (mvLateralVelocity.x)*Time.fixedDeltaTime;
			Velocity.y += (mvLateralVelocity.y)*Time.fixedDeltaTime;
			rigidbody.velocity = Velocity;
		}			
	}
	
	/// <summary>
	/// Repeats the launch after _delay seconds, without the shadow, the mlaunched flag or a curve,
	/// and must be started with StartCoroutine.
	/// </summary>
	IEnumerator ThrowAiBall1()
	{
		yield return new WaitForSeconds(_delay);
		
		 rigidbody.velocity = transform.forward.normalized * mspeed * 1.3f;
		
		rigidbody.angularVelocity = transform.forward.normalized * 10;	
		
		mscript = GameObject.Find("Main Camera").GetComponent<CameraScripting>();
		
		mscript.SwitchCamera(transform,true);
		GameManaging.instance.PlayerHItGoal = false;
		
	}
	
}
