/*
 * Moves the main camera after a kick and then resets the play for the next shot.
 * SwitchCamera(ball, true) stores the ball, records the start time and enables Update. Update then
 * moves and turns the camera toward the ball while lifting and tilting it. At least two seconds
 * later Update calls SwitchCamera(null, false). That call destroys the ball, restores the pose
 * CameraSetting saved in Awake and, by the "Mode" preference, either sets up the next target and
 * ball or swaps the player and AI turn for tournament play.
 */
using UnityEngine;
using System.Collections;

public class CameraScripting : MonoBehaviour 
{
	public Transform target;
	public Transform ball;
	public CameraSetting camerascript;
	public GameObject Net;
	[HideInInspector]
	public	bool startflag=false;
	/// <summary>
	/// Halved with integer division before use, so a length of 7 gives points 3 units either side
	/// of target.
	/// </summary>
	public int netLength;
	
	public bool fwd;
	Vector3 leftPoint;
	Vector3 rightPoint;
	Vector3 leftBoundryOnScreen;
	Vector3 rightBoundryOnScreen;
	Vector3 centerOnScreen;
	
	public float mfcameraDistance=15f;
	/// <summary>
	/// Degrees per second the camera pitches about its local x axis while following.
	/// </summary>
	private float mftiltSpeed=6f;
	/// <summary>
	/// Used as a per-second Slerp factor, so at 60 fps the camera turns about 2.2/60 of the
	/// remaining angle each frame.
	/// </summary>
	private float mfturnSpeed=2.2f;
	public float _movingSpeed=5f;
	

	public int camIndex;

	/// <summary>
	/// Set in Start; if several instances exist, the last one to start wins.
	/// </summary>
	public static CameraScripting instance;
    GameObject penaltyCamera;
    public GameObject sideCamPos;


	bool isSidecamactive;
    float mtime;
	
	/// <summary>
	/// Set per kick so the timed reset in Update runs once, even if Update keeps running before the
	/// component is disabled.
	/// </summary>
	bool resetPending;
	void Start() 
	{
		instance = this;
		// Gives access to the camera pose saved at Awake, which both ball generators restore.
		camerascript =(GameObject.FindGameObjectWithTag ("MainCamera").GetComponent("CameraSetting") as CameraSetting);   

		leftBoundryOnScreen.x=-(6f*Screen.height/10f);
		rightBoundryOnScreen.x=(25f*Screen.height/10f);
	}

	// Update is called once per frame
	void Update () 
	{	
		if(startflag)
		{
            // Unity's null check is also true once the ball object is destroyed, so following
            // stops after the reset removes it.
            if (!ball)
			{
				return;}
				
			Vector3 startpoint=camera.WorldToScreenPoint (target.position);
			if(fwd==true)
			{
				// MoveTowards never overshoots, so the camera stops at the ball rather than
				// passing it.
				transform.position=Vector3.MoveTowards(transform.position,ball.position,(_movingSpeed*Time.deltaTime));	
				// The target point uses the camera's own height, so this rotation only turns the
				// camera horizontally toward the ball.
				Quaternion dest=Quaternion.LookRotation(new Vector3(ball.position.x,transform.position.y,ball.transform.position.z)-transform.position);
				transform.rotation=Quaternion.Slerp(transform.rotation,dest,mfturnSpeed*Time.deltaTime);
				// Rises one unit per second in local space, then the next line pitches it, which
				// together keep the view angled down at the ball.
				transform.Translate(Time.deltaTime*Vector3.up,Space.Self);
				transform.Rotate(mftiltSpeed*Time.deltaTime*(Vector3.right));

				// The reset waits at least 2 seconds after the kick; resetPending makes it happen once
				// per kick.
				if((Time.time-mtime)>2)
				{
					if(resetPending)
					{
						startflag=false;
						// The false branch destroys the ball and disables this component, so no
						// further Update runs until the next kick.
						SwitchCamera(null,false);	
						startpoint.y=0;
						centerOnScreen.y=0;
						resetPending=false;
					}
				}

			}	
		}
	}

	public void SwitchCamera(Transform obj, bool flag)
	{
		// Applied on both kick start and reset, so gravity is always this value after any call.
		Physics.gravity=new Vector3(0,-5.1f,0);
		if(flag)
		{		
		ball=obj;
		// Note the integer division: netLength/2 drops any remainder before scaling the direction
		// vector.
		leftPoint=target.position+((netLength/2)*Vector3.left);
		rightPoint=target.position+((netLength/2)*Vector3.right);
		// Screen position of target is taken at kick time; the reset later zeroes its y.
		centerOnScreen =camera.WorldToScreenPoint(target.position);
		fwd=true;
		startflag=true;
		resetPending=true;
		// Re-enables the component, which the reset branch and Pause disable.
		enabled=true;
		// Start time for the two-second wait checked in Update.
		mtime=Time.time;
		}
		else 
		{
			// The false branch relies on ball having been set by an earlier call with flag true,
			// since it reads ball.gameObject.
			if (PlayerPrefs.GetInt ("Mode") == 2){
                GenerateNewBall(ball.gameObject , Net);
			}
			else
			{
				GenerateNewTourBall(ball.gameObject , Net);
			}
			startflag=false;
			enabled=false;
			}
	}
		
	/// <summary>
	/// Resets for the next shot outside tournament play. It destroys the ball, restores the camera,
	/// and places a target. A target that was already hit replays the stored move, and the first
	/// target picks a random one. It then spawns a new football.
	/// </summary>
	void GenerateNewBall(GameObject currentBall, GameObject Net)
	{
		// One-shot handoff: when a new ball was requested, the request is cleared and target
		// destruction is signalled instead.
		if(GameManaging.instance._gennewBall)
		{
			GameManaging.instance._destroyTarget=true;
			GameManaging.instance._gennewBall=false;
		}
		
		Destroy (currentBall);
		transform.position = camerascript.cameraInitialPosition;
		transform.eulerAngles = camerascript.cameraInitialRotation;
	
	    GameManaging gameManager = GameObject.Find("GameController").GetComponent("GameManaging") as GameManaging;
		MaskTargetLevelCreating.instance.EnableCollider();

		GameManaging.instance._static_target=false;
		// With _momentTarget set here, the zero-value branch below takes the moving-target path
		// whenever _hitTarget is false.
		GameManaging.instance._momentTarget=true;
		
		// Replays the move chosen earlier: 0 right, 1 left, 2 up, anything else resets and shows
		// the diagonal target.
		if(GameManaging.instance._hitTarget)
		{
			int storedMove=GameManaging.instance._levelStoreValue ;
			if  (storedMove==0)
			{
				TargetMomScript.instance.SetObjectRight();
			}
			else if(storedMove==1)
			{
				TargetMomScript.instance.SetObjectLeft();
			}
			else if (storedMove==2)
			{
				TargetMomScript.instance.MoveUp();
			}
			else
			{
				MomentScript.instance.ReSet();
				TargetMomScript.instance.EnableDigonalTarget();
			}
		}
		
		// Clamps negative target values to zero so the branch below treats them as zero.
		if(GameManaging.instance._currentTargetValue<0)
		{
			GameManaging.instance._currentTargetValue=0;
		}
		
		if(GameManaging.instance._currentTargetValue==0)
		{
			if(!GameManaging.instance._momentTarget&&!GameManaging.instance._hitTarget)
			{
				GameManaging.instance._maskTargetLevelCreation.EasyModeTargetCreation(1);
				
				GameManaging.instance._hitTarget=true;
				
			}
					
			
			if(GameManaging.instance._momentTarget && !GameManaging.instance._hitTarget)
			{
				
				// Random.Range with ints excludes the top, giving 0 to 4; clamping 3 and 4 to 3
				// makes the diagonal target twice as likely (2 in 5) as each other move.
				int _randomValue=Random.Range(0,5);
				if(_randomValue>=3)
				{
					_randomValue=3;
				}
				
				// Stored so the replay branch above repeats the same move on later shots.
				GameManaging.instance._levelStoreValue=_randomValue;
				
				if(_randomValue==0)
				{
					TargetMomScript.instance.DisableDigonalTarget();
					TargetMomScript.instance.ActiveObject();
					TargetMomScript.instance.SetObjectRight();
				}
				else if(_randomValue==1)
				{
					TargetMomScript.instance.DisableDigonalTarget();
					TargetMomScript.instance.ActiveObject();
					TargetMomScript.instance.SetObjectLeft();
				}
				else if (_randomValue==2)
				{
					TargetMomScript.instance.DisableDigonalTarget();
					TargetMomScript.instance.ActiveObject();
					TargetMomScript.instance.MoveUp();
				}
				
				else
				{
					MomentScript.instance.ReSet();
					TargetMomScript.instance.EnableDigonalTarget();
				}
				// Marks the target as placed, so the next call takes the replay path instead of
				// choosing again.
				GameManaging.instance._hitTarget=true;
			}
		}
		// Spawning happens last, after camera and target are in place.
		gameManager.GenerateFootball();
	}
	
	/// <summary>
	/// Waits for the end of the current frame before resetting through SwitchCamera.
	/// </summary>
	IEnumerator GameReset() 
	{
		yield return new WaitForEndOfFrame();
		startflag=false;
		SwitchCamera (null , false);
	}
	
	/// <summary>
	/// Tournament reset: destroys the ball, restores the camera and hands the turn to the other
	/// side before spawning the next ball.
	/// </summary>
	void GenerateNewTourBall(GameObject currentBall, GameObject Net)
	{
		
		Destroy (currentBall);
		transform.position = camerascript.cameraInitialPosition;
		transform.eulerAngles = camerascript.cameraInitialRotation;
	
	    GameManaging gameManager = GameObject.Find("GameController").GetComponent("GameManaging") as GameManaging;

		// Toggles between player and AI on every reset, so turns strictly alternate.
		if(FlickHandlerScript.instance._currentState==FlickHandlerScript.ePlayingState.PlayerState)
		FlickHandlerScript.instance._currentState=FlickHandlerScript.ePlayingState.Aistate;
		else
		FlickHandlerScript.instance._currentState=FlickHandlerScript.ePlayingState.PlayerState;
		
		// Once the AI has used all its chances the match is decided and no new ball is spawned.
		if (TournamentControll.instance._aiChanceCount>=TournamentControll.instance._totalAiChance)
		{
			TournamentControll.instance.CheckWin();
			return;
		}
		else
		{
			gameManager.GenerateFootballTourna();
		}
		
	}

	/// <summary>
	/// Disabling the component stops Update, freezing camera motion and the reset timer check.
	/// </summary>
	public void Pause() 
	{
		if(enabled) { enabled = false; }
	}
	
	public void Resume() 
	{
		if(!enabled) { enabled = true; }
	}
	
}
