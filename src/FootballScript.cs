/*
 * Drives one kicked ball and decides how its shot ends. Update watches the ball's position, a
 * short forward ray and a downward ray, while Unity's trigger and collision callbacks react to
 * nets, posts, defenders, the goalkeeper and the target rings. Each outcome updates the shared
 * counters on GameManaging.instance and shows popups and sounds through LevelManaging,
 * SoundManager1 and TournamentControll. A set of per-shot flags (mhitboard, ispopcalled, mballOut,
 * _outerCollider) only ever turn true in this class, so the first outcome reached blocks the later
 * ones. Start must run first, because it caches the scene objects and reads the mode from
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class FootballScript : MonoBehaviour
{
	GameObject mygameObject;
	/// <summary>
	/// Public, but Start always replaces it with the component found in the scene. ballposition
	/// compares the ball's z against this object's z.
	/// </summary>
	public GoalkeeperScript goalkeeper;
	Ray ray; 
	/// <summary>
	/// Shared result of the forward ray in Update, the downward shadow ray and the 2-unit ray in
	/// OnTriggerEnter. Each raycast overwrites it, and the goalkeeper branch of OnCollisionEnter
	/// reads hit.point as the last raycast left it.
	/// </summary>
	RaycastHit hit;
	
	/// <summary>
	/// Kept apart from hit, so the out-of-bounds ray does not overwrite the target or post result
	/// that is read later in the same frame.
	/// </summary>
	RaycastHit OutHIt;
	
	/// <summary>
	/// Spawned at the first contact point of a post hit and destroyed one second later.
	/// </summary>
	public GameObject dustPrefab;
	private GameObject dustObject;
	public GameObject pointprefab30;
	GameObject Point;
	
	/// <summary>
	/// Set in Start, so it points to whichever ball started most recently.
	/// </summary>
	public static FootballScript instance;

	/// <summary>
	/// Found by tag in Start. Its animation clip is picked from where the forward ray meets a
	/// GoalPost.
	/// </summary>
	GameObject footballNet;
	/// <summary>
	/// Public, but Start replaces it with the object named "football shadow". It stays visible only
	/// in time-attack mode, and Update moves its x and z under the ball.
	/// </summary>
	public GameObject shadow;

	EventManagers eventmanager;
	/// <summary>
	/// Latches the goalkeeper bounce in OnCollisionEnter, so the bounce force and coroutine are
	/// applied once.
	/// </summary>
	bool goalkeeepercollision;
	/// <summary>
	/// Set by goalFun. A ball that has already scored ignores the goalkeeper-bounce branch.
	/// </summary>
	bool isGoalHappened;
	Vector3 hitPoint;
	public GameObject bartexturePref;
	public GameObject bartextureClone;
	bool isTargetHit = true;
	/// <summary>
	/// Stops the Plane30 trigger from calling goalFun a second time.
	/// </summary>
	bool isgoalHappening;
	LevelManaging levelManager;

	/// <summary>
	/// isdeflection, issidehit and isgolihit record what kind of miss occurred. missed() clears the
	/// first one it finds set while ispopcalled is still false.
	/// </summary>
	bool isdeflection;
	bool issidehit;
	bool ispopcalled;
	bool isgolihit;
	bool penaltyhitbool;

	Vector3 pvel;

	public Color [] RandomPostColors;

	public enum EGameMode
	{
		TournamentMode,
		TimeAttackedMode
	}

	bool Bonus = true;
	
	/// <summary>
	/// Main per-shot latch. Once it is true, the target rings, the defender, the pole, the
	/// goalkeeper and the forward out ray no longer react, and goalFun takes its second scoring
	/// path.
	/// </summary>
	public bool mhitboard = false;
	/// <summary>
	/// Set after a target-ring hit. Update then slides the ball to a rest point and turns its
	/// collider back on.
	/// </summary>
	bool _move;
	/// <summary>
	/// When true, missed() skips its missed popup outside tournament mode. Pole hits show their
	/// popup through ballposition instead.
	/// </summary>
	bool _polehit;
	/// <summary>
	/// Holds the goal particle spawned by the Plane30 trigger. While it is null, goalFun spawns its
	/// own particle at the ball.
	/// </summary>
	public GameObject _crossBar;


	/// <summary>
	/// Limits the defender popup and "blocked" sound to the first defender contact of this ball.
	/// </summary>
	bool firstDefenderHit = true;
	/// <summary>
	/// Once set, target-ring scoring and the Plane30 goal trigger are both turned off for the shot.
	/// </summary>
	bool _outerCollider;
	bool moveTarget;
	float XhitPoint;

	Vector3 p1;

	public float Xpoint;

	/// <summary>
	/// Marks the ball as out. The position checks in Update and every trigger in OnTriggerEnter
	/// stop once it is true.
	/// </summary>
	bool mballOut;
	bool t1;
	/// <summary>
	/// Makes the velocity stop on the first BoardCollider contact happen only once.
	/// </summary>
	bool boardTouched ;

	/// <summary>
	/// Start overrides this from PlayerPrefs "Mode": 1 gives tournament, 2 gives time attack. Any
	/// other value keeps the value set here or in the inspector.
	/// </summary>
	public EGameMode _currentGameMode = EGameMode.TournamentMode;

	/// <summary>
	/// True when PlayerPrefs "CashPlay" is 1. Ring hits then set _currentTimeAdd to 3, 2 or 1
	/// (center, mid, outer) and show the timer popup.
	/// </summary>
	bool mtimeAttackedCashPlay;
	// Use this for initialization
	void Start ()
	{
		instance = this;
		if( PlayerPrefs.GetInt("CashPlay")==1)
		{
			mtimeAttackedCashPlay = true;
		}

		if (PlayerPrefs.GetInt("Mode") == 1)
		{
			_currentGameMode = EGameMode.TournamentMode;
		}

		if (PlayerPrefs.GetInt("Mode") ==2)
		{
			_currentGameMode = EGameMode.TimeAttackedMode;
		}


		mygameObject = gameObject;
		// The lookup uses an absolute hierarchy path, so renaming or moving "Prefabs/Football
		// character" breaks this line.
		goalkeeper = GameObject.Find("/Prefabs/Football character").GetComponent("GoalkeeperScript") as GoalkeeperScript;
		
		footballNet = GameObject.FindGameObjectWithTag("footballNet");

		shadow = GameObject.Find("football shadow");
		
		eventmanager = GameObject.Find("GameController").GetComponent("EventManagers") as EventManagers;
		levelManager = GameObject.Find("GameController").GetComponent("LevelManaging") as LevelManaging;

		// Clears the one-time popup counters on the shared manager. goalFun's fallback scoring
		// path runs only while _onetimeScorePopup is 0.
		GameManaging.instance._onetimeCall = 0;
		GameManaging.instance._onetimeMultiPopup = 0;
		GameManaging.instance._onetimeScorePopup = 0;
		

		_crossBar = null;

		// Hides the shadow first, then shows it again only in time attack. Tournament balls never
		// show a shadow.
		if (shadow != null)
		{
						shadow.renderer.enabled = false ;
		}

		if (shadow != null)
		{
				if (_currentGameMode == EGameMode.TimeAttackedMode)
				{
						shadow.renderer.enabled = true ;
				}
		}

		MeshRenderer [] _meshGlowEffect;
		// Turns off every mesh of the net glow. A pole hit turns them on, and glowDelay turns them
		// off again 0.2 seconds later.
		_meshGlowEffect = GameManaging.instance._netGlowEffect.GetComponentsInChildren<MeshRenderer>();
		foreach(MeshRenderer _mesh in _meshGlowEffect)
		{
			_mesh.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A short forward ray (0.2 units) catches the ball reaching the named out-of-bounds
		// surfaces just before contact, once a shot and not after a board hit.
		if(Physics.Raycast(transform.position, Vector3.forward, out OutHIt, 0.2f))
		{
			if((OutHIt.transform.name == "co3" || OutHIt.transform.name == "Topplane") && !mballOut && ! mhitboard)
			{
				// mballOut is set before missed() so the position checks below, which all require
				// !mballOut, do not report the same shot again.
				mballOut = true;
				_outerCollider = true;
				if (_currentGameMode == EGameMode.TimeAttackedMode)
				{
					MaskTargetLevelCreating.instance.DisableTargetCollider ();
				}
				missed();
			}
		}

		// These three checks apply only in time attack, and only once the ball has passed z
		// -3.577513. Going above y 1.356995, left of x -3.882065 or right of x 3.994462 counts as
		// out. For example, a ball at (0, 1.4, -3.0) is out. In tournament mode the blocks do
		// nothing.
		if (this.transform.position.z > -3.577513f &&  !mballOut)
		{
			if (this.transform.position.y > 1.356995f)
			{
				if (_currentGameMode == EGameMode.TimeAttackedMode)
				{
					mballOut = true;
					_outerCollider = true;
					if (_currentGameMode == EGameMode.TimeAttackedMode)
					{
						MaskTargetLevelCreating.instance.DisableTargetCollider ();
					}
					missed();
				}
			}
			
			
		}



		if (this.transform.position.z > -3.577513f &&  !mballOut)
		{
			if (this.transform.position.x < -3.882065f)
			{
				if (_currentGameMode == EGameMode.TimeAttackedMode)
				{
					mballOut = true;
					_outerCollider = true;
					if (_currentGameMode == EGameMode.TimeAttackedMode)
					{
						MaskTargetLevelCreating.instance.DisableTargetCollider ();
					}
					missed();
				}

			}	
		}


		if (this.transform.position.z > -3.577513f &&  !mballOut)
		{
			if (this.transform.position.x > 3.994462f)
			{
				if (_currentGameMode == EGameMode.TimeAttackedMode)
				{
					// Here mballOut is set after missed(), unlike the two blocks above; all three
					// still run at most once per shot because each requires !mballOut.
					_outerCollider = true;
					if (_currentGameMode == EGameMode.TimeAttackedMode)
					{
						MaskTargetLevelCreating.instance.DisableTargetCollider ();
					}
					missed();
					mballOut = true;
				}
			}
			
		}

		if(_move == true)
		{
			// Keeps the current x and slides the ball toward y -1.285529, z -0.4876001 at 10 units
			// per second, so at 60 fps it moves at most about 0.167 per frame. The collider stays
			// off during the slide and comes back within 0.04 of the point, so the ball cannot
			// collide again on the way.
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(transform.position.x,-1.285529f,-0.4876001f), 10f * Time.deltaTime);
			if(Vector3.Distance(this.transform.position, new Vector3(transform.position.x,-1.285529f,-0.4876001f))<0.04f)
			{
				this.transform.collider.enabled = true;
				_move = false;
				
				
			}

		}

			
		
		
		if (moveTarget == true)
		{
			if (Vector3.Distance(this.transform.position, new Vector3 (Xpoint, -1.285529f, 6.431221f)) < 0.04f)
			{
				
				this.transform.collider.enabled = true;
				moveTarget = false;
				
			}
			
		}
		
		
		// A 0.3-unit forward ray scores the target rings just before contact. OnCollisionEnter
		// scores the same rings on contact, and the shared mhitboard and _outerCollider guards let
		// only whichever comes first count.
		if(Physics.Raycast(this.transform.position, Vector3.forward, out hit,0.3f))
		{
			if(hit.transform.tag == "center" && !mhitboard && !_outerCollider && _currentGameMode == EGameMode.TimeAttackedMode)
			{
				GameManaging.instance.bullsEyeCount = GameManaging.instance.bullsEyeCount +1;
				GameManaging.instance.goalCount = GameManaging.instance.goalCount + 1;
				GameManaging.instance._gameCount ++;
				// Each ring hit or goal raises _gameCount. The third one calls OnRoll and restarts
				// the count at 0. missed() and pole hits also reset it to 0.
				if(GameManaging.instance._gameCount >= 3)
				{
					levelManager.OnRoll();
					GameManaging.instance._gameCount = 0;
				}
				Acheivement();
				
				// Uses equality, so the flag is written only on the exact fifth bullseye.
				if(GameManaging.instance.bullsEyeCount == 5)
				{
					PlayerPrefs.SetInt("FourthAchievement", 1);
					
				}
				
				GameManaging.instance._totalHitCount++;
				GameManaging.instance._hitTarget = false; 
				GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
				_outerCollider = true;
				
				mhitboard = true;
				
				// Every third counted goal raises the level by one; goalCount runs on for the
				// achievements.
				if (GameManaging.instance.goalCount % 3 == 0)
				{
					GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
				}
				
				if(GameManaging.instance._static_target)
				{
					MaskTargetLevelCreating.instance.DisableCollider();
					MaskTargetLevelCreating.instance.GlowMask(0);
				}
				else
				{
					TargetMomScript.instance.Disable();
					TargetMomScript.instance.GlowMask(0);
					MaskTargetLevelCreating.instance.DisableTargetCollider();
				}					
				
				_move = true;
				
				
				// Collider stays off until the _move slide in Update reaches its rest point.
				this.transform.rigidbody.transform.collider.enabled = false;
				
				
				// The ring hit point is stored on the manager before ChangeHitPoint is called.
				GameManaging.instance._TargetHItPoint = hit.point;
				GameManaging.instance.ChangeHitPoint();
				
				levelManager.PlusPop();
				
				GameManaging.instance._gennewBall = true;
				
				mhitboard = true;
				
				GameManaging.instance._fireballgenerationCount++;
				
				GameManaging.instance._currentTargetValue--;
				
				GameManaging.instance._goalContinuty++;
				
				if (mtimeAttackedCashPlay)
				{
					GameManaging.instance._currentTimeAdd = 3;
				}
				// The combo grows before it is multiplied. With _goalContinuty at 1, a bullseye
				// makes it 2, adds 1200 to _gameScore and sets _currentScore to 1200.
				// _currentScore holds only this hit's points for the popups, while _gameScore
				// keeps the total.
				GameManaging.instance._gameScore += 600 * GameManaging.instance._goalContinuty;
				
				GameManaging.instance._currentScore =   600 * GameManaging.instance._goalContinuty;
				
				
				levelManager.MultiplierPopUP();
				levelManager.scorePopUp();
				
				if (mtimeAttackedCashPlay)
				{
					levelManager.TimerPopUP();
				}
				
				SoundManager1.Instance.PlaySFX("Bullseye (1)");
				SoundManager1.Instance.PlaySFX("New crowd cheer");
				
				ispopcalled = true;
			}
			
			
			else if(hit.transform.tag == "mid" && !mhitboard && !_outerCollider && _currentGameMode == EGameMode.TimeAttackedMode)
			{
				
				GameManaging.instance.goalCount = GameManaging.instance.goalCount+1;
				Acheivement();
				GameManaging.instance.twosecHitCount = GameManaging.instance.twosecHitCount+1;
				GameManaging.instance._gameCount ++;
				if(GameManaging.instance._gameCount >= 3)
				{
					levelManager.OnRoll();
					GameManaging.instance._gameCount = 0;
				}
				if(GameManaging.instance.twosecHitCount == 10)
				{
					PlayerPrefs.SetInt("FifthAchiveMentCom",1);
					
				}
				GameManaging.instance._totalHitCount++;
				GameManaging.instance._hitTarget = false;
				GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
				_outerCollider = true;
				mhitboard = true;
				
				if (GameManaging.instance.goalCount % 3 == 0)
				{
					GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
				}
				
				_move = true;			
				if(GameManaging.instance._static_target)
				{
					MaskTargetLevelCreating.instance.DisableCollider();
					MaskTargetLevelCreating.instance.GlowMask(1);
				}
				else
				{
					TargetMomScript.instance.Disable();
					TargetMomScript.instance.GlowMask(1);
					MaskTargetLevelCreating.instance.DisableTargetCollider();
				}
				
				this.transform.rigidbody.transform.collider.enabled = false;
				GameManaging.instance._TargetHItPoint = hit.point;
				GameManaging.instance.ChangeHitPoint();
				
				levelManager.PlusPop();
				
				GameManaging.instance._gennewBall = true;
				
				mhitboard = true;
				
				GameManaging.instance._fireballgenerationCount++;
				
				GameManaging.instance._currentTargetValue--;
				if (mtimeAttackedCashPlay)
				{
					GameManaging.instance._currentTimeAdd = 2 ;
				}
				GameManaging.instance._goalContinuty++;
				GameManaging.instance._gameScore += 300 * GameManaging.instance._goalContinuty;
				
				GameManaging.instance._currentScore =   300 * GameManaging.instance._goalContinuty;
				
				
				levelManager.MultiplierPopUP();
				levelManager.scorePopUp();
				
				if (mtimeAttackedCashPlay)
				{
					levelManager.TimerPopUP();
				}
				SoundManager1.Instance.PlaySFX("Middle (1)");
				SoundManager1.Instance.PlaySFX("New crowd cheer");
				
				
				rigidbody.velocity = Vector3.zero;
				
				ispopcalled = true;
			}
			
			
			else if(hit.transform.tag == "outer" && !mhitboard && !_outerCollider  && _currentGameMode == EGameMode.TimeAttackedMode)
			{
				GameManaging.instance.goalCount = GameManaging.instance.goalCount + 1;
				GameManaging.instance._gameCount ++;
				if(GameManaging.instance._gameCount >= 3)
				{
					levelManager.OnRoll();
					GameManaging.instance._gameCount = 0;
				}
				Acheivement();
				GameManaging.instance._totalHitCount++;
				GameManaging.instance._hitTarget = false;
				GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
				_outerCollider = true;
				mhitboard = true;
				
				if (GameManaging.instance.goalCount % 3 == 0)
				{
					GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
				}
				
				_move = true;
				if(GameManaging.instance._static_target)
				{
					MaskTargetLevelCreating.instance.DisableCollider();
					MaskTargetLevelCreating.instance.GlowMask(2);
				}
				else
				{
					TargetMomScript.instance.Disable();
					TargetMomScript.instance.GlowMask(2);
					MaskTargetLevelCreating.instance.DisableTargetCollider();
				}	
				
				this.transform.rigidbody.transform.collider.enabled = false;
				
				
				GameManaging.instance._TargetHItPoint = hit.point ;
				GameManaging.instance.ChangeHitPoint();
				
				levelManager.PlusPop();
				
				GameManaging.instance._gennewBall = true;
				
				mhitboard = true;
				
				GameManaging.instance._fireballgenerationCount++;
				
				GameManaging.instance._currentTargetValue--;
				if (mtimeAttackedCashPlay)
				{
					GameManaging.instance._currentTimeAdd = 1 ;
				}
				GameManaging.instance._goalContinuty++;
				GameManaging.instance._gameScore += 200 * GameManaging.instance._goalContinuty;
				
				GameManaging.instance._currentScore =   200 * GameManaging.instance._goalContinuty;
				
				
				rigidbody.velocity = Vector3.zero;
				
				
				levelManager.MultiplierPopUP();
				levelManager.scorePopUp();
				
				if (mtimeAttackedCashPlay)
				{
					levelManager.TimerPopUP();
				}
				SoundManager1.Instance.PlaySFX("Outside (1)");
				SoundManager1.Instance.PlaySFX("New crowd cheer");
				
				ispopcalled = true;
			}

			
			
			// This branch has no mhitboard guard, so it runs on every frame the ray reaches a
			// post. The net clip is picked from the hit point: x above 1 is right, x below -1 is
			// left, anything else is centre, and y above 0.6 is top. For example, (1.5, 0.4) plays
			// "Right bottom".
			if(hit.collider.tag == "GoalPost")
			{
				
				mhitboard = true;
				FlickHandlerScript.instance.meFlickStatus = eFLICK_STATUS.Ildle;
				
				
				if(hit.point.x > 1f)
				{
					if(hit.point.y > 0.6)
					{
						footballNet.animation.Play("Right top");
					}
					else
					{
						footballNet.animation.Play("Right bottom");
					}
				}
				
				else if(hit.point.x < -1f)
				{
					if(hit.point.y > 0.6)
					{
						footballNet.animation.Play("Left top");
					}
					else
					{
						footballNet.animation.Play("Left bottom");
					}
				}
				
				else
				{
					if(hit.point.y > 0.6)
						footballNet.animation.Play("Centre top");
					else
						footballNet.animation.Play("Centre bottom");
				}
				
				
				// Overwrites the ball's velocity so it drops and moves back along -z after
				// striking the post.
				rigidbody.velocity = new Vector3(0,-2,-1);
			}
		} 
		
		// The downward ray has no length limit. The shadow follows only over colliders tagged
		// "base" and keeps its own height.
		if(Physics.Raycast(this.transform.position,Vector3.down, out hit))
		{
			if(hit.collider.tag == "base")
			{
				Vector3 shadowPos = shadow.transform.position;
				shadowPos.x = hit.point.x ;
				shadowPos.z = hit.point.z ;
				shadow.transform.position = shadowPos;
				
				
			}
		}
	}

	void missed()
	{

		// Any miss breaks the run of three that leads to OnRoll.
		GameManaging.instance._gameCount = 0;

		// Tournament mode always shows the missed popup here. Other modes show it only when the
		// miss was not a pole hit.
		if (_currentGameMode == EGameMode.TournamentMode)
		{
			levelManager.missedPopUP();
		}
		
		 
		mhitboard = true;
		
		if(!_polehit)
		{
			if(_currentGameMode != EGameMode.TournamentMode)
			levelManager.missedPopUP();
			
			
		}
		
		// Tournament tallies go to the player or the AI, depending on whose turn
		// FlickHandlerScript reports.
		if(FlickHandlerScript.instance._currentState == FlickHandlerScript.ePlayingState.PlayerState && PlayerPrefs.GetInt("Mode") == 1)
		{
			TournamentControll.instance.PlayerMissHitCount();
		}
		
		if (FlickHandlerScript.instance._currentState == FlickHandlerScript.ePlayingState.Aistate && PlayerPrefs.GetInt("Mode") == 1) 
		{
			TournamentControll.instance.AiMissHItCount ();
		}

		// The integer Range excludes its upper bound, so the index is 0 or 1 and one of the two
		// miss sounds plays.
		int missSoundIndex = UnityEngine.Random.Range(0,2);
		
		
		switch (missSoundIndex)
			
		{
				
		case 0:
			SoundManager1.Instance.PlaySFX("efx- goal miss 1");
			break;
		case 1:
			SoundManager1.Instance.PlaySFX("efx- goal miss 2");
			break;
		}
		
		// A miss resets the score combo and the fireball count to zero.
		GameManaging.instance._goalContinuty = 0;
		
		GameManaging.instance._fireballgenerationCount = 0;
		
		// At most one miss-kind flag is consumed, checked in the order side hit, deflection,
		// goalkeeper. ispopcalled is set afterwards, so later missed() calls change none of these
		// flags.
		if(issidehit && !ispopcalled)
		{
			issidehit = false;
			ispopcalled = true;
		}
		else if(isdeflection && !ispopcalled)
		{
			isdeflection = false;
			ispopcalled = true;
		}
		else if(isgolihit && !ispopcalled)
		{
			isgolihit = false;
			ispopcalled = true;
		}
	}
	
	/// <summary>
	/// ballPosition is the ball's position when the Plane30 trigger fired. It is used only for the
	/// top-corner sound windows.
	/// </summary>
	void goalFun(Vector3 ballPosition)
	{
		
		if(_currentGameMode == EGameMode.TournamentMode)
		{
			levelManager.goalPopUP();
		}
		GameManaging.instance._totalHitCount++;
		
		if (PlayerPrefs.GetInt("Mode") == 1 &&  FlickHandlerScript.instance._currentState == FlickHandlerScript.ePlayingState.PlayerState)
		{
			GameManaging.instance.PlayerHItGoal = true;
			TournamentControll.instance.PlayerHitGoalCount();
		}
		
		if(PlayerPrefs.GetInt("Mode") == 1 && FlickHandlerScript.instance._currentState == FlickHandlerScript.ePlayingState.Aistate)
		{
			TournamentControll.instance.AiHitGoalCount();
		}
		
		bool scoreHandled  = false;
		SoundManager1.Instance.PlaySFX("New crowd cheer");
		

		// The top-corner windows are x between -3.37 and -2.7, or between 3 and 3.45, with y
		// between 0.7 and 0.9, before mhitboard is set. For example, a ball at (3.2, 0.8) plays
		// "top corner".
		if(ballPosition.x > -3.37f && ballPosition.x < -2.7f && ballPosition.y > 0.7f && ballPosition.y < 0.9f && !mhitboard)
		{
		
		SoundManager1.Instance.PlaySFX("top corner");
		scoreHandled = true;
		}
		
		
		else if(ballPosition.x > 3f && ballPosition.x < 3.45 && ballPosition.y > 0.7f && ballPosition.y < 0.9f && !mhitboard)
		{
			
			SoundManager1.Instance.PlaySFX("top corner");
			scoreHandled = true;
		}
		
		
		else if(!ispopcalled && !mhitboard)
		{
			scoreHandled = true;
		}

			
		isGoalHappened = true;
		
		// First scoring path, taken when nothing else ended the shot before the goal. It forces
		// the combo to 1, so a goal always adds 100. A bullseye right after it then scores 600 × 2
		// = 1200.
		if (!mhitboard)
		{
			
			mhitboard = true;
			
			// A particle from the Plane30 raycast already marks the goal, so one is spawned here
			// only when none exists.
			if ((_crossBar == null))
			{
				GameObject goalParticle  = Instantiate(GameManaging.instance._goalParticle) as GameObject;
				
				 	Vector3 particlePos = goalParticle.transform.position;
					
					particlePos = this.transform.position;
				
				// The particle takes the ball's x and y with z fixed at -2.
				particlePos.z = -2;
				goalParticle.transform.position = particlePos;
			}
			
			if(_currentGameMode == EGameMode.TimeAttackedMode)
			{	
				GameManaging.instance._fireballgenerationCount++;
				GameManaging.instance._gameCount ++;
				// In time attack, every third counted result rolls through OnRoll. Otherwise the
				// goal popup is shown.
				if(GameManaging.instance._gameCount >= 3)
				{
					levelManager.OnRoll();
					GameManaging.instance._gameCount = 0;
				}
				else
				{
					levelManager.goalPopUP();
				}
				
				GameManaging.instance.goalCount = GameManaging.instance.goalCount +1;
				
				Acheivement();
			}

			GameManaging.instance._goalContinuty = 1;
			GameManaging.instance._gameScore += 100 * GameManaging.instance._goalContinuty  ;
			
			GameManaging.instance._currentScore =  100 *  GameManaging.instance._goalContinuty;
			
			scoreHandled = true;			
			
			if(_currentGameMode == EGameMode.TimeAttackedMode)
			{
				levelManager.scorePopUp();
				levelManager.MultiplierPopUP();
			}
		}
		
		// This second scoring path is reached only when scoreHandled is still false, and it runs
		// once per _onetimeScorePopup value of 0. Start resets that value to 0.
		if(!scoreHandled)
		{
			// This path is reached only when mhitboard was already true on entry. Every earlier
			// branch that sets scoreHandled requires mhitboard to be false.
			if(GameManaging.instance._onetimeScorePopup == 0)
			{
				
				if ((_crossBar == null))
				{
					GameObject goalParticle = Instantiate(GameManaging.instance._goalParticle) as GameObject;
					
					Vector3 particlePos = goalParticle.transform.position;
					
					particlePos = this.transform.position;
					
					particlePos.z = -2;
					goalParticle.transform.position = particlePos;
				}
				
				// Checks PlayerPrefs "Mode" directly rather than _currentGameMode. Outside mode 2
				// the combo is left as it is, so after a miss reset it to 0 this goal adds 100 × 0
				// = 0.
				if(PlayerPrefs.GetInt("Mode") == 2)
				{
					GameManaging.instance._fireballgenerationCount++;
					GameManaging.instance._gameCount ++;
					
					if(GameManaging.instance._gameCount >= 3)
					{
						levelManager.OnRoll();
						GameManaging.instance._gameCount = 0;
					}
					else
					{
						levelManager.goalPopUP();
					}
					
					GameManaging.instance._goalContinuty = 1;
					GameManaging.instance.goalCount = GameManaging.instance.goalCount +1;
					
					Acheivement();
				}
				
				GameManaging.instance._gameScore += 100 * GameManaging.instance._goalContinuty;
				
				GameManaging.instance._currentScore =    100 * GameManaging.instance._goalContinuty;
				
				if(_currentGameMode == EGameMode.TimeAttackedMode)
				{
					levelManager.scorePopUp();
					levelManager.MultiplierPopUP();
				}
				scoreHandled = true;
				
			}
		}
		
	}
	
	
	/// <summary>
	/// Once ispopcalled is set, or the ball is out (mballOut), the outcome of the shot is fixed,
	/// and every later trigger is ignored.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		
		if(ispopcalled || mballOut)
			return;
		
		// A side miss plane ends the shot as a miss and latches both ispopcalled and mhitboard.
		if(other.collider.tag == "MissedPlane" && !ispopcalled)
		{
			issidehit = true;
			missed();
			
			ispopcalled = true;
			mhitboard = true;
		}
		
		
		else if(other.collider.tag == "TopPole" && !ispopcalled)
		{
			// _polehit is set before missed(), so outside tournament mode no missed popup is shown
			// for the top pole.
			_polehit = true;
			missed();
			
			issidehit = true;
			ispopcalled = true;
			mhitboard = true;
		}
		
		
		// Goal line trigger. It needs no earlier result and no ring hit. The flick state is set
		// back to idle so the flick handler stops treating the ball as in play.
		if(other.collider.tag == "Plane30" && !isgoalHappening && !ispopcalled && !_outerCollider)
		{
			
			FlickHandlerScript.instance.meFlickStatus = eFLICK_STATUS.Ildle;
			
			
			Vector3 ballPosition = this.transform.position;
			
			// Looks up to 2 units ahead to place the goal particle where the ball meets the goal.
			// If the ray finds nothing, no particle is made here and goalFun spawns one at the
			// ball instead.
			if(Physics.Raycast(transform.position, Vector3.forward, out hit, 2f))
			{
				if(hit.collider.tag == "GoalPost")
				{
					GameObject goalParticle  = Instantiate(GameManaging.instance._goalParticle) as GameObject;
					_crossBar = goalParticle;
					
					Vector3 particlePos = goalParticle.transform.position;
					
					particlePos = hit.point;
					
					particlePos.z = -2;
					goalParticle.transform.position = particlePos;
					
					// A hit point with x strictly between -0.75 and 0.33333 counts as a super
					// shot. For example, x = 0.1 qualifies and x = 0.5 does not.
					if(hit.point.x > -0.75f)
					{
						if(hit.point.x < 0.33333f)
						{
							levelManager.SuperShot();
						}
					}
					
					
				}
				else
				{
					GameObject goalParticle  = Instantiate(GameManaging.instance._goalParticle) as GameObject;
					_crossBar = goalParticle;
					
					
					Vector3 particlePos = goalParticle.transform.position;
					
					particlePos = hit.point;
					
					particlePos.z = -2;
					goalParticle.transform.position = particlePos;
					
					
					if(hit.point.x > -0.75f)
					{
						if(hit.point.x < 0.33333f)
						{
							levelManager.SuperShot();
						}
					}
				}
				
			}
			
			
			// The latches are set only after goalFun returns, so goalFun still sees ispopcalled as
			// false for this shot.
			goalFun(ballPosition);
			isgoalHappening = true;
			ispopcalled = true;
		}
		
		
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// In time attack, the first BoardCollider contact stops the ball. Later contacts keep
		// their velocity.
		if (collision.transform.name == "BoardCollider" && !boardTouched && _currentGameMode == EGameMode.TimeAttackedMode)
		{
			this.rigidbody.velocity = Vector3.zero;
			boardTouched = true;
		}
		
		
		
		// Contact version of the bullseye scoring in Update, using the first contact point as the
		// hit point. The velocity is zeroed and then replaced by (0, 0, 5).
		if(collision.collider.tag == "center" && !mhitboard && !_outerCollider && _currentGameMode ==  EGameMode.TimeAttackedMode)
		{
			GameManaging.instance.goalCount = GameManaging.instance.goalCount + 1;
			GameManaging.instance._gameCount ++;
			if(GameManaging.instance._gameCount >= 3)
			{
				levelManager.OnRoll();
				GameManaging.instance._gameCount = 0;
			}
			Acheivement();
			
			GameManaging.instance.bullsEyeCount = GameManaging.instance.bullsEyeCount +1;
			
			if(GameManaging.instance.bullsEyeCount == 5)
			{
				PlayerPrefs.SetInt("FourthAchievement", 1);
				
			}
			
			GameManaging.instance._totalHitCount++;
			GameManaging.instance._hitTarget = false;
			GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
			mhitboard = true;
			_outerCollider = true;
			
			if (GameManaging.instance.goalCount % 3 == 0)
			{
				GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
			}
			
			if(GameManaging.instance._static_target)
			{
				MaskTargetLevelCreating.instance.DisableCollider();
				MaskTargetLevelCreating.instance.GlowMask(0);
			}
			else
			{
				TargetMomScript.instance.Disable();
				TargetMomScript.instance.GlowMask(0);
				MaskTargetLevelCreating.instance.DisableTargetCollider();
			}
			
			
			_move = true;
			
			
			this.transform.rigidbody.transform.collider.enabled = false;
			
			
			GameManaging.instance._TargetHItPoint = collision.contacts[0].point;
			GameManaging.instance.ChangeHitPoint();
			
			levelManager.PlusPop();
			
			GameManaging.instance._gennewBall = true;
			
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(0,0,5);
			mhitboard = true;
			
			GameManaging.instance._fireballgenerationCount++;
			
			GameManaging.instance._currentTargetValue--;
			
			GameManaging.instance._goalContinuty++;
			if (mtimeAttackedCashPlay)
			{
				GameManaging.instance._currentTimeAdd = 3;
			}
			GameManaging.instance._gameScore += 600 * GameManaging.instance._goalContinuty;
			
			GameManaging.instance._currentScore =   600 * GameManaging.instance._goalContinuty;
			
			
			levelManager.MultiplierPopUP();
			levelManager.scorePopUp();
			
			if (mtimeAttackedCashPlay)
			{
				levelManager.TimerPopUP();
			}
			SoundManager1.Instance.PlaySFX("Bullseye (1)");
			SoundManager1.Instance.PlaySFX("New crowd cheer");
			
			ispopcalled = true;
		}
		
		
		else if(collision.collider.tag == "mid" && !mhitboard && !_outerCollider && _currentGameMode == EGameMode.TimeAttackedMode)
		{
			GameManaging.instance._gameCount ++;
			if(GameManaging.instance._gameCount >= 3)
			{
				levelManager.OnRoll();
				GameManaging.instance._gameCount = 0;
			}
			
			GameManaging.instance.goalCount = GameManaging.instance.goalCount + 1;
			Acheivement();
			GameManaging.instance.twosecHitCount = GameManaging.instance.twosecHitCount+1;
			
			if(GameManaging.instance.twosecHitCount == 10)
			{
				PlayerPrefs.SetInt("FifthAchiveMentCom",1);
				
			}
			
			GameManaging.instance._totalHitCount++;
			GameManaging.instance._hitTarget = false;
			GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
			mhitboard = true;
			_outerCollider = true;
			
			if (GameManaging.instance.goalCount % 3 == 0)
			{
				GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
			}
			
			_move = true;		
			if(GameManaging.instance._static_target)
			{
				MaskTargetLevelCreating.instance.DisableCollider();
				MaskTargetLevelCreating.instance.GlowMask(1);
			}
			else
			{
				TargetMomScript.instance.Disable();
				TargetMomScript.instance.GlowMask(1);
				MaskTargetLevelCreating.instance.DisableTargetCollider();
			}
			
			this.transform.rigidbody.transform.collider.enabled = false;
			
			GameManaging.instance._TargetHItPoint = collision.contacts[0].point;
			GameManaging.instance.ChangeHitPoint();
			
			levelManager.PlusPop();
			
			GameManaging.instance._gennewBall = true;
			
			mhitboard = true;
			
			GameManaging.instance._fireballgenerationCount++;
			
			GameManaging.instance._currentTargetValue--;
			if (mtimeAttackedCashPlay)
			{
				GameManaging.instance._currentTimeAdd = 2 ;
			}
			
			GameManaging.instance._goalContinuty++;
			GameManaging.instance._gameScore += 300 * GameManaging.instance._goalContinuty;
			
			GameManaging.instance._currentScore =   300 * GameManaging.instance._goalContinuty;
			
			
			levelManager.MultiplierPopUP();
			levelManager.scorePopUp();
			
			if (mtimeAttackedCashPlay)
			{
				levelManager.TimerPopUP();
			}
			SoundManager1.Instance.PlaySFX("Middle (1)");
			
			SoundManager1.Instance.PlaySFX("New crowd cheer");
			
			
			rigidbody.velocity = Vector3.zero;
			
			ispopcalled = true;
		}
		
		
		else if(collision.collider.tag == "outer" && !mhitboard && !_outerCollider && _currentGameMode == EGameMode.TimeAttackedMode)
		{
			GameManaging.instance.goalCount = GameManaging.instance.goalCount + 1;
			GameManaging.instance._gameCount ++;
			if(GameManaging.instance._gameCount >= 3)
			{
				levelManager.OnRoll();
				GameManaging.instance._gameCount = 0;
			}
			Acheivement();
			GameManaging.instance._totalHitCount++;
			GameManaging.instance._hitTarget = false;
			GameManaging.instance._TargetMomentCall = GameManaging.instance._TargetMomentCall + 1;
			mhitboard = true;
			_outerCollider = true;
			
			if (GameManaging.instance.goalCount % 3 == 0)
			{
				GameManaging.instance._currentLevel = GameManaging.instance._currentLevel + 1; 
			}
			
			_move = true;
			if(GameManaging.instance._static_target)
			{
				MaskTargetLevelCreating.instance.DisableCollider();
				MaskTargetLevelCreating.instance.GlowMask(2);
			}
			else
			{
				TargetMomScript.instance.Disable();
				TargetMomScript.instance.GlowMask(2);
				MaskTargetLevelCreating.instance.DisableTargetCollider();
			}	
			
			GameManaging.instance._TargetHItPoint = collision.contacts[0].point;
			GameManaging.instance.ChangeHitPoint();
			
			levelManager.PlusPop();
			
			GameManaging.instance._gennewBall = true;
			
			mhitboard = true;
			
			GameManaging.instance._fireballgenerationCount++;
			
			GameManaging.instance._currentTargetValue--;
			if (mtimeAttackedCashPlay)
			{
				GameManaging.instance._currentTimeAdd = 1 ;
			}
			GameManaging.instance._goalContinuty++;
			GameManaging.instance._gameScore += 200 * GameManaging.instance._goalContinuty;
			
			GameManaging.instance._currentScore =   200 * GameManaging.instance._goalContinuty;
			
			
			rigidbody.velocity = Vector3.zero;
			
			this.transform.rigidbody.transform.collider.enabled = false;
			
			
			levelManager.MultiplierPopUP();
			levelManager.scorePopUp();
			
			if (mtimeAttackedCashPlay)
			{
				levelManager.TimerPopUP();
			}
			SoundManager1.Instance.PlaySFX("Outside (1)");
			SoundManager1.Instance.PlaySFX("New crowd cheer");
			
			ispopcalled = true;
		}
		
		
		else if( !mhitboard && collision.collider.name == "goaliCollider" && collision.collider.name != "Base2")
		{
			mhitboard = true;
			missed();
		}
		

		// A defender block pushes the ball back, breaks the combo, and ends scoring for the shot.
		// firstDefenderHit limits the popup and sound to once per ball.
		if (collision.collider.tag == "AIS" && !mhitboard)
		{

			// Sends the ball back along -z at 2 units per second.
			rigidbody.velocity = new Vector3(0,0,-2);
			
			
			if(firstDefenderHit)
			{
				levelManager.defenderhitHitPopUP();
				SoundManager1.Instance.PlaySFX("blocked");
				firstDefenderHit = false;
			}
			
			GameManaging.instance.isdefenderAniamtionStart = false;
			
			GameManaging.instance._goalContinuty = 0;
			
			GameManaging.instance._fireballgenerationCount = 0;
			
			
			mhitboard = true;
			_outerCollider = true;
		}

		



		// A post hit ends the shot as out. Setting mballOut stops Update's position checks and all
		// triggers from adding a second result.
		if(collision.collider.tag == "Pole" && !mhitboard)
		{
			
			mballOut = true;
			
			_polehit = true;
			_outerCollider = true;
			
			// Drag 2 slows the rebound of (0, 0, -5) set below.
			rigidbody.drag = 2;
			// Tournament mode records the miss at once. Time attack records it through the
			// ballposition coroutine started below.
			if(_currentGameMode == EGameMode.TournamentMode)
			{
				missed();
			}
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(0,0,-5);
			mhitboard = true;
			
			MeshRenderer [] _meshGlowEffect;
			_meshGlowEffect = GameManaging.instance._netGlowEffect.GetComponentsInChildren<MeshRenderer>();
			
			foreach(MeshRenderer _mesh in _meshGlowEffect)
			{
				_mesh.enabled = true;
			}
			
			StartCoroutine(glowDelay());
			
			SoundManager1.Instance.PlaySFX("efx-post hit");
			
			isdeflection = true;
			
			if (_currentGameMode == EGameMode.TimeAttackedMode)
			{
						StartCoroutine(ballposition());

			}
			hitPoint = collision.contacts[0].point;
			
			dustObject = Instantiate(dustPrefab,hitPoint,Quaternion.identity)as GameObject;
			
			// The dust effect is destroyed after one second.
			Destroy(dustObject,1);
			
			ispopcalled = true;
			
			GameManaging.instance._goalContinuty = 0;
			
			GameManaging.instance._fireballgenerationCount = 0;
			
			// The pole clears the combo, the fireball count and the run of three toward OnRoll.
			GameManaging.instance._gameCount = 0;
			
			levelManager.PoleHit();



			
		}
			

		
		
		
		
		// Goalkeeper bounce, taken only before any goal and only once per ball. The velocity is
		// zeroed and then a force of 150 along -z is added. Whether it counts as a miss is left to
		// the ballposition coroutine.
		if(!isGoalHappened && !goalkeeepercollision && collision.collider.tag == "goaliCollider" && !mhitboard)
		{
			_outerCollider = true;
			GameManaging.instance._goalContinuty = 0;
			mhitboard = true;
			StartCoroutine(ballposition());
			FlickHandlerScript.instance.meFlickStatus = eFLICK_STATUS.Ildle;

			hitPoint = collision.contacts[0].point;
			
			Vector3 wallDirection = (GameObject.Find("GenerationPoint").transform.position - hit.point).normalized;
			
			wallDirection.y = 0;
			rigidbody.velocity = Vector3.zero;
			rigidbody.AddForce(new Vector3(0,0,-150));
			goalkeeepercollision = true;
			isgolihit = true;
		}
		
	}

	/// <summary>
	/// Waits 0.03 seconds for the rebound to start. If the ball's z is then at or behind the
	/// goalkeeper's z, or behind the goal border line's z, missed() runs and the missed popup
	/// follows 0.2 seconds later. Otherwise only the popup is shown.
	/// </summary>
	IEnumerator ballposition()
	{
		yield return new WaitForSeconds(0.03f);
		if(transform.position.z <= goalkeeper.transform.position.z  || transform.position.z < GameManaging.instance._goalBoarderLine.transform.position.z )
		{
			missed();
			yield return new WaitForSeconds(0.2f);
			levelManager.missedPopUP();


		}
		else
		{
			levelManager.missedPopUP();
		}
		
	}
	
	
	/// <summary>
	/// Turns the net glow off 0.2 seconds after a pole hit turned it on.
	/// </summary>
	IEnumerator glowDelay()
	{
		yield return new WaitForSeconds(0.2f);
		MeshRenderer [] _meshGlowEffect;
		_meshGlowEffect = GameManaging.instance._netGlowEffect.GetComponentsInChildren<MeshRenderer>();
		foreach(MeshRenderer _mesh in _meshGlowEffect)
		{
			_mesh.enabled = false;
		}
	}
	
	
	/// <summary>
	/// Disabling the component stops Update. The rigidbody is not touched, so the ball keeps moving
	/// under physics.
	/// </summary>
	public void Pause()
	{
		if(this.enabled)
		{
			this.enabled = false;
		}
	}
	public void Resume()
	{
		if(!this.enabled)
		{
			this.enabled = true;
		}
	}

	/// <summary>
	/// Uses equality on goalCount, and every caller raises goalCount by one just before calling
	/// this. Each achievement flag is therefore written when the count reaches exactly 20, 30 or
	/// 50.
	/// </summary>
	public void Acheivement()
	{


		if(GameManaging.instance.goalCount == 20)
		{
			PlayerPrefs.SetInt("FirstAchiveMentCom",1);

		}
		if(GameManaging.instance.goalCount == 30)
		{
			PlayerPrefs.SetInt("ThirdAchiveMentCom",1);

		}
		if(GameManaging.instance.goalCount == 50)
		{
			PlayerPrefs.SetInt("SixthAchievement",1);

		}
	}
}
