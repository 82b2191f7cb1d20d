/*
 * Turns a mouse or single-touch drag that begins near the ball into a kick, then lets further
 * horizontal dragging steer the ball in flight. Update runs a state machine on meFlickStatus: a
 * press near the ball's screen position moves it from Ildle to CapturingInput.
 * HandleCapturingInput then measures the drag, and once it is long enough and is released or timed
 * out, it builds a force from GetAngle and GetSpeed and passes it to the ball's
 * FlickItemHandlerScript. After the kick the state becomes CapturingSwing, where
 * HandleCapturingSwing turns horizontal pointer movement into a lateral velocity on the ball.
 * HandleSlowMotionEffect slows game time while the ball is near a target point and restores it
 * after a set play time.
 */
using UnityEngine;
using System.Collections;
using System;

public class FlickHandlerScript : MonoBehaviour
{
	public int detectionRange;
	/// <summary>
	/// Seconds the button has been held during capture, reset to zero on the starting press; it
	/// keeps counting after the kick and gates swing steering.
	/// </summary>
	private float mfFlickTime;
	/// <summary>
	/// Direction from GetAngle, whose y is remapped before its components are multiplied by speed
	/// to form the kick force.
	/// </summary>
	public Vector3 mvWorldAngle;
	/// <summary>
	/// Screen positions of the press, the latest pointer reading and the pointer at the moment of
	/// the kick.
	/// </summary>
	private Vector3 mvTouchStart, mvTouchMove, mvTouchEnd;
	/// <summary>
	/// Set while the vertical drag is at least _iComfortZone pixels; a kick needs it true.
	/// </summary>
	private bool mbValidFlickFound;
	public eFLICK_STATUS meFlickStatus;
	/// <summary>
	/// Pointer position used by the swing phase; it starts at the kick point so steering is
	/// measured from there.
	/// </summary>
	private Vector2 mvPrevTouchPos;
	
	public ResolutionHelperScript _resHelper; 
	public GameObject _flickItemGO;
	/// <summary>
	/// The kick fires once the button has been held longer than this, even without a release.
	/// </summary>
	public float _fMaxTimeOfFlick = 0.2f;
	public bool _bFlickEnable;
	public eFLICK_TYPE _eFlickType;
	public bool _bEnableSlowMotion = true;
	public float _fSlowMotionPlayTime = 2;
	public float _distForSlowMotion = 1;
	/// <summary>
	/// Minimum drag in pixels, checked against the vertical drag and again against the whole drag
	/// length.
	/// </summary>
	public int _iComfortZone;
	public Vector3 _targetAreaForSlowMotion;
	
	private bool mbPlayingSlowMotion;
	/// <summary>
	/// A value of -100 after slow motion ends keeps it from starting again until a kick or
	/// RepositionBall sets this back to 0.
	/// </summary>
	private float mfSlowMotionPlayedTime;
	
	public static FlickHandlerScript instance;
	
	public enum ePlayingState{
		
		PlayerState,Aistate
	}
	
	public GameObject trailObject; 
	
	
	private int mitorqueMultiplier = 2000;
	private float mfnearClipPlanemultiplier = 1.8f;
	private float mfspeedmultiplier1 = 1.2f;
	private float mfspeedmultiplier2 = 2.0f;
	private float mfspeedmultiplier3 = 4.5f;
	/// <summary>
	/// Scales horizontal swing into lateral velocity; the mouse path copies mfpcSwingValueMltpr
	/// into it at each kick.
	/// </summary>
	private float mfswingvelocityMltpr = 60f;
	private float mfpcSwingValueMltpr = 25f;
 
	
	public GoalkeeperScript goalkeeper;
	
	
	/// <summary>
	/// The mouse path captures input only while this is true.
	/// </summary>
	public bool gamestart =  true;
	private bool iosDevice;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Divides the vertical force on the touch path; Start sets it to 5.
	/// </summary>
	private float mfspeedMultiplier = 2.6f;
	private float mfballHeight = -2030;
	public int ballIndex;
	private Vector3 startPoint;
	private Vector3 endPoint;
	
	private Vector3 worldinilPos;
	private Vector3 worldfinalPos;
	
	public GameObject tutorial;
	
	private LevelManaging levelManager;
	
	/// <summary>
	/// Drag length in pixels at the kick; it is also handed to the goalkeeper as dy.
	/// </summary>
	float swipeDist;
	
	public Transform _shadow;
	
		void Start()
		{
			instance = this;
			mbValidFlickFound = false;
			Application.targetFrameRate = 60;
			// Both stored values select PlayerState, the only state Update acts on.
			if(PlayerPrefs.GetInt("More") == 1)
			{
				_currentState = ePlayingState.PlayerState;
			}
			
			if(PlayerPrefs.GetInt("More") == 2)
			{
				_currentState = ePlayingState.PlayerState;
			}
			
			goalkeeper = GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("GoalkeeperScript") as GoalkeeperScript;
			levelManager = GameObject.Find("GameController").GetComponent("LevelManaging") as LevelManaging;
			// Chooses between the mouse path and the single-touch path in HandleCapturingInput.
			iosDevice = Application.platform == RuntimePlatform.IPhonePlayer ? true : false;
			mfspeedMultiplier = 5f;
			
			// The shadow stays hidden until a kick enables it.
			_shadow.transform.renderer.enabled = false;
		}
		void Awake(){
			
		}
		
		/// <summary>
		/// Puts the ball at the origin at rest and re-arms slow motion by zeroing its played time.
		/// </summary>
		private void RepositionBall()
		{
			_flickItemGO.transform.position = new Vector3(0,0,0);
			{
				_flickItemGO.rigidbody.velocity = new Vector3(0,0,0);
				_flickItemGO.rigidbody.angularVelocity = new Vector3(0,0,0);
			}
			mfSlowMotionPlayedTime = 0.0f;
		}
			
		public ePlayingState _currentState;
		public bool startflick;
		
		
		/// <summary>
		/// Projects the end-of-drag screen point into the world at a depth below the near clip
		/// plane, with a vertical offset that differs by flick type; only Throw normalizes the
		/// result, and other types leave mvWorldAngle unchanged.
		/// </summary>
		private void GetAngle()
		{
			switch(_eFlickType) 
			{
			case eFLICK_TYPE.Loop:
			{
				mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(_resHelper.getRelX(mvTouchEnd.x),
									_resHelper.getRelX(mvTouchEnd.y + 200),(camera.nearClipPlane-100)*mfnearClipPlanemultiplier));
			}break;	
			case eFLICK_TYPE.ShootInADirection:
			{
			mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(mvTouchEnd.x, mvTouchEnd.y + 100,(camera.nearClipPlane-100)*mfnearClipPlanemultiplier));
			}break;
			case eFLICK_TYPE.Throw:
			{
				mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(mvTouchEnd.x, _resHelper.getRelX(mvTouchEnd.y),camera.nearClipPlane-100));
				mvWorldAngle.Normalize();
				break;
			}
			}
		}
		
		/// <summary>
		/// Speed is drag length over hold time: a 300 px drag in 0.2 s gives 1500, which Throw
		/// halves to 750 and Loop divides down to 0.75. Any other type returns 0. The result is
		/// negated so it has the same sign as the -1200 base speed it is added to.
		/// </summary>
		private float GetSpeed(float swipeDist)
		{
			float fspeed = 0;
			switch(_eFlickType)
			{
			case eFLICK_TYPE.Loop:
				{
					fspeed = swipeDist/mfFlickTime;
					fspeed/=2000f;
				}break;
			case eFLICK_TYPE.Throw:
				{
					fspeed = swipeDist/mfFlickTime;
					fspeed/=2;
					// Speeds above 1200 are held at 1200.
					if(fspeed > 1200)
					{
						fspeed = 1200;
					}
				}break;
			}
			fspeed *= -1;
			return fspeed;
		}
		
		void HandleCapturingInput()
		{
			float speed,baseSpeed;
			Vector3 axisOfRotation;
			// The mouse path runs on every platform but iPhone, which takes the touch branch
			// below; both read Input.mousePosition and the mouse-button state.
			if(!iosDevice)
			{
				if(gamestart)
				{
					mvTouchMove = Input.mousePosition;
					Vector2 touchVector = new Vector2((mvTouchMove.x - mvTouchStart.x),(mvTouchMove.y - mvTouchStart.y));
					// A downward drag ends the frame early, so capture continues once the drag turns
					// upward again; released there, the flick goes back to idle.
					if(touchVector.y<0){
						if(!Input.GetMouseButton(0))
						{
							meFlickStatus = eFLICK_STATUS.Ildle;
						}
						return;
					}
					if(Input.GetMouseButton(0))
					{ 
						// Validity depends on vertical drag alone, and the hold time grows only
						// while the button is down.
						if(Mathf.Abs(mvTouchMove.y - mvTouchStart.y) < _iComfortZone)
						{
							mbValidFlickFound = false;
						}
						else
						{
							mbValidFlickFound = true;
							
						}
						mfFlickTime += Time.deltaTime;
					}
					// Released without a valid flick, the flick goes back to idle.
					if(!mbValidFlickFound && !Input.GetMouseButton(0))
					{
						meFlickStatus = eFLICK_STATUS.Ildle;
						return;
					}
					if(mbValidFlickFound)
					{
						// The kick fires on release or when the hold exceeds _fMaxTimeOfFlick; the
						// ball is then found again by its name.
						if(Input.GetMouseButtonUp (0) || mfFlickTime > _fMaxTimeOfFlick)
						{
							_flickItemGO = GameObject.Find("Football");
							if(_flickItemGO == null)
							{
								return;
							}
							Vector2 swipeVector = new Vector2((mvTouchMove.x - mvTouchStart.x),(mvTouchMove.y - mvTouchStart.y));
			                swipeDist = swipeVector.magnitude;
							// The whole drag must also reach the comfort zone, so a short diagonal
							// drag is rejected here.
							if(swipeDist<(_iComfortZone))
							{
								mbValidFlickFound = false;
							}
							if(mbValidFlickFound && swipeDist >= _iComfortZone)
							{
								mvTouchEnd = mvTouchMove;
								GetAngle();
								speed = GetSpeed(swipeDist);
								
								baseSpeed = -1200; 
									
								// Remaps y toward a low launch, so 0.1 becomes -0.22. Any result
								// below -0.176 is then clamped to -0.22 for drags over 300 px or
								// to -0.15 for drags under 300 px.
								mvWorldAngle.y = -0.28f+(mvWorldAngle.y*0.6f);
								
								if(swipeDist > 300 && mvWorldAngle.y < -0.176f)
								{
									mvWorldAngle.y = -0.22f;
								}
								if(mvWorldAngle.y<-0.176f && swipeDist <300)
								{
									mvWorldAngle.y = -0.15f;
								}
							
				 
				// The ball index picks the texture and the speed formula. For ball 0, a Throw
				// speed of -750 gives -1200 + 2 × -750 = -2700. A drag under 20 px uses a fixed
				// -700 with a flat launch and shows the slow pop-up 0.8 s later.
				switch(ballIndex)
				{
				case 0:
					_flickItemGO.renderer.material.SetTexture("_MainTex",GameManaging.instance.ballsTexture[ballIndex]);
					if(swipeDist<20){
					
						speed = -700;
						mvWorldAngle.y = -0.06f;
						StartCoroutine(ToslowDelay());
					}else{
					speed = (baseSpeed+mfspeedmultiplier2*speed);
					}
					break;
					
				case 1:
					_flickItemGO.renderer.material.SetTexture("_MainTex",GameManaging.instance.ballsTexture[ballIndex]);
					speed = (baseSpeed+mfspeedmultiplier3*speed);
					break;
					
				case 2:
					_flickItemGO.renderer.material.SetTexture("_MainTex",GameManaging.instance.ballsTexture[ballIndex]);
					speed = (baseSpeed+mfspeedmultiplier2*speed);
					// FixedUpdate on the ball divides its lateral target by this value.
					_flickItemGO.GetComponent<FlickItemHandlerScript>().swingIndex = 1;
					break;
					
				case 3:
					_flickItemGO.renderer.material.SetTexture("_MainTex",GameManaging.instance.ballsTexture[ballIndex]);
					speed = (baseSpeed+mfspeedmultiplier1*speed);
					mvWorldAngle.y = -0.16f;
					if(swipeDist > 300 && mvWorldAngle.y < -0.17)
					{
						mvWorldAngle.y = -0.2f;
					}
					break;
				}
			
					// Horizontal components scale with speed, but height uses a fixed factor, so y
					// = -0.22 gives an upward force of 462.
					Vector3 forceToApply = new Vector3(mvWorldAngle.x*speed, mvWorldAngle.y*(-2100), mvWorldAngle.z*speed);      	
                               _flickItemGO.GetComponent<FlickItemHandlerScript>().AddForce(forceToApply);
							_flickItemGO.name="Football";
									_shadow.transform.renderer.enabled = true;

							// In mode 2, once three or more fireballs have been generated, the
							// ball's first two children are hidden.
							if(GameManaging.instance._fireballgenerationCount >= 3 &&
								PlayerPrefs.GetInt("Mode") == 2)
							{
					 			_flickItemGO.transform.GetChild(0).gameObject.SetActive(false);
					 			_flickItemGO.transform.GetChild(1).gameObject.SetActive(false);
								
							}
							
							gameObject.GetComponent<CameraScripting>().SwitchCamera(_flickItemGO.transform,true);
							
							// Cross(up, forward) is (1,0,0), so the ball spins about the x axis.
							axisOfRotation = Vector3.Cross(Vector3.up,Vector3.forward);
							_flickItemGO.rigidbody.AddTorque(axisOfRotation * mitorqueMultiplier,ForceMode.Force);
							
							_flickItemGO.GetComponent<TrailRenderer>().enabled = true;
									
									SoundManager1.Instance.PlaySFX ("efx- football kick"); 
									
									GameManaging.instance.isdefenderAniamtionStart = true;
									GameManaging.instance.isdefenderIdleanimation =  false;
								mfSlowMotionPlayedTime = 0.0f;
								
								mfswingvelocityMltpr = mfpcSwingValueMltpr;
								// Entering CapturingSwing hands the pointer to
								// HandleCapturingSwing, which starts measuring from the kick
								// point.
								meFlickStatus = eFLICK_STATUS.CapturingSwing;
							
							
								
							mvPrevTouchPos = mvTouchEnd;
							goalkeeper.dy = swipeDist;
								mbValidFlickFound = false;
								
								if(levelManager.targets != null)
								{
								GameManaging.instance.bonousDestroypoint +=1;
								}
								if(GameManaging.instance.ispenaltybonousCount)
								{
									GameManaging.instance._penaltybonousCount+=1;
									GameManaging.instance.ispenaltybonousCount = false;
								}
								
							}
							// Cleared with the kick; the next ball sets it back to true.
							gamestart =   false;
						}
					}
				}
			}
			else
			{
				// Unlike the mouse path, any drag more than 2 px downward cancels the flick at
				// once.
				if(Input.touchCount == 1)
				{
					Vector3 vTouchMove = Input.mousePosition;
					Vector2 touchVector = new Vector2((vTouchMove.x - mvTouchStart.x),(vTouchMove.y - mvTouchStart.y));
					if(touchVector.y < -2)
					{
						
						meFlickStatus =  eFLICK_STATUS.Ildle;
						mbValidFlickFound =false;
						return;	
					}
					
					if(Input.GetMouseButton(0))
					{ 
						if(Mathf.Abs(vTouchMove.y - mvTouchStart.y) < _iComfortZone)
						{
							mbValidFlickFound = false;
						}
						else
						{
													
							mbValidFlickFound = true;
							
						}
						mfFlickTime += Time.deltaTime;
					}
					
					if(!mbValidFlickFound && !Input.GetMouseButton(0) )
					{
						meFlickStatus =  eFLICK_STATUS.Ildle;
						return;
					}
					
					
					
					// Because && binds before ||, a timeout alone enters this block, and the
					// validity checks below then decide whether a kick happens.
					if(mbValidFlickFound && Input.GetMouseButtonUp (0) || mfFlickTime > _fMaxTimeOfFlick)
					{
						_flickItemGO = GameObject.Find("Football");
						if(_flickItemGO == null)
						{
							return;
						}
						
						if(mbValidFlickFound == true)
						{
							
							Vector2 swipeVector = new Vector2((vTouchMove.x - mvTouchStart.x),(vTouchMove.y - mvTouchStart.y));
							swipeDist = swipeVector.magnitude;
							if(swipeDist<(_iComfortZone))
							{
								mbValidFlickFound = false;
							}
							
						}
						
						
						if(mbValidFlickFound && swipeDist > _iComfortZone)
						{
							mvTouchEnd = vTouchMove;
							GetAngle();
							speed = GetSpeed(swipeDist);
							
							baseSpeed = -1200; 
						
							mvWorldAngle.y = -0.28f+(mvWorldAngle.y*0.6f);
							
							// Only ball 0 adjusts speed here; for example, -750 becomes -1200 +
							// 3.5 × -750 = -3825, and other indices keep the GetSpeed value.
							switch(ballIndex)
							{
							case 0:
								_flickItemGO.renderer.material.SetTexture("_MainTex",GameManaging.instance.ballsTexture[ballIndex]);
								
								if(swipeDist<30)
								{
									speed = -700;
									
									mvWorldAngle.y = -0.06f;
									StartCoroutine(ToslowDelay());
								}
								else
								{
									speed = (baseSpeed+3.5f*speed);
								}
								break;
				
							default:
								break;
							}
						
					
							// Height force here scales with speed and is divided by
							// mfspeedMultiplier, unlike the fixed factor on the mouse path.
							Vector3 forceToApply = new Vector3(mvWorldAngle.x*speed, mvWorldAngle.y*speed/mfspeedMultiplier, mvWorldAngle.z*speed);     
                               _flickItemGO.GetComponent<FlickItemHandlerScript>().AddForce(forceToApply);
							_flickItemGO.name="Football";
									_shadow.transform.renderer.enabled = true;
							
							if(GameManaging.instance._fireballgenerationCount >= 3 &&
								PlayerPrefs.GetInt("Mode") == 2)
							{
					 			_flickItemGO.transform.GetChild(0).gameObject.SetActive(false);
					 			_flickItemGO.transform.GetChild(1).gameObject.SetActive(false);
								
							}
							
							gameObject.GetComponent<CameraScripting>().SwitchCamera(_flickItemGO.transform,true);
							
							
							
							axisOfRotation = Vector3.Cross(Vector3.up,Vector3.forward);
							_flickItemGO.rigidbody.AddTorque(axisOfRotation * mitorqueMultiplier,ForceMode.Force);
								
								mfSlowMotionPlayedTime = 0.0f;
								_flickItemGO.GetComponent<TrailRenderer>().enabled = true;
							
								meFlickStatus = eFLICK_STATUS.CapturingSwing;
								mvPrevTouchPos = mvTouchEnd;
								SoundManager1.Instance.PlaySFX ("efx- football kick"); 
								
								GameManaging.instance.isdefenderAniamtionStart = true;
								GameManaging.instance.isdefenderIdleanimation =  false;
								
								if(levelManager.targets != null)
								{
								GameManaging.instance.bonousDestroypoint +=1;
								}
								if(GameManaging.instance.ispenaltybonousCount)
								{
									GameManaging.instance._penaltybonousCount+=1;
									GameManaging.instance.ispenaltybonousCount = false;
								}
								
								goalkeeper.dy = swipeDist;
								
								
								mbValidFlickFound = false;
							}
							
						}
					}
				
				
				if(Input.touchCount > 1)
				{
					return;
				}
			}
		}
		/// <summary>
		/// WaitForSeconds counts scaled time, so the delay stretches while slow motion is active.
		/// </summary>
		IEnumerator ToslowDelay()
		{
			yield return new WaitForSeconds(0.8f);
			levelManager.ToslowPopUP();
		}
		
		/// <summary>
		/// Keeps whichever is farther horizontally from the kick point, the previous reading or the
		/// current one, and steers from it. With a multiplier of 25 on a 1000 px wide screen, a
		/// point 200 px right of the kick gives a lateral velocity of 5.
		/// </summary>
		void HandleCapturingSwing()
		{
			if(_flickItemGO == null)
			{
				return;
			}
			if(!Input.GetMouseButton(0))
			{
				return;
			}			
				Vector3 currentPos = Input.mousePosition;
						
						float olddiffofXpose = Mathf.Abs(mvPrevTouchPos.x - mvTouchEnd.x);
						float newdiffofXpose = Mathf.Abs(currentPos.x - mvTouchEnd.x);
						
						if(olddiffofXpose < newdiffofXpose)
						{
							mvPrevTouchPos = currentPos;
						}
						
						float forceMultiplier = mfswingvelocityMltpr*((mvPrevTouchPos.x - mvTouchEnd.x)/Screen.width);
						Vector3 LatVelVectorToApply = new Vector3(forceMultiplier,0,0);	
						_flickItemGO.GetComponent<FlickItemHandlerScript>().SetLateralVelocity(LatVelVectorToApply);
						
						mvPrevTouchPos = currentPos;
	
		}
		
		public void setStatus(eFLICK_STATUS status)
		{
			meFlickStatus = status;
		}
		
		/// <summary>
		/// Input is handled only for the player state, when startflick is false and a ball is
		/// assigned.
		/// </summary>
		void Update()
		{
			if(_currentState == ePlayingState.PlayerState)
			{
					if(!startflick)
					{
						if(_flickItemGO == null)
						{
							return;
						}
						if(Input.GetMouseButtonDown(0))
						{		
							mvTouchStart = mvTouchMove;
							
						}	
					if(!_bFlickEnable)
							return;
					
					switch (meFlickStatus)
					{
					case eFLICK_STATUS.Ildle:
							
							Vector3 touchPos = Input.mousePosition;
							
							var vscreenpos = Camera.main.WorldToScreenPoint(_flickItemGO.transform.position);
							
						float inputposeX = Input.mousePosition.x;
						float inputposeY = Input.mousePosition.y;
							
							// The press must land within 200 px of the ball horizontally and less
							// than 200 px above it; there is no lower bound.
							if(Input.GetMouseButtonDown(0) && 
							   inputposeX < ((vscreenpos.x+200))&& 
							   inputposeX > ((vscreenpos.x-200))&&
							   inputposeY < ((vscreenpos.y+200)))
							{
								mvTouchStart = touchPos;
								mvTouchMove = touchPos;
								mfFlickTime = 0.0f;
								meFlickStatus = eFLICK_STATUS.CapturingInput;
							}
						break;
					case eFLICK_STATUS.CapturingInput:
						HandleCapturingInput();
						break;
					
					case eFLICK_STATUS.CapturingSwing:
						// The hold time is not reset at the kick, so a capture that lasted over
						// 0.1 s starts steering immediately.
						mfFlickTime += Time.deltaTime;
						if(mfFlickTime > 0.1f)
						{
							HandleCapturingSwing();
						}
						
						if(Input.GetMouseButtonUp(0))
						{
							
						}
						break;
					// Flicked moves on to WaitingForFlickItem, which does nothing in this method.
					case eFLICK_STATUS.Flicked:
						meFlickStatus = eFLICK_STATUS.WaitingForFlickItem;
						break;
					case eFLICK_STATUS.WaitingForFlickItem:
						break;
						
					}
			}
			}
		}
		
		void HandleSlowMotionEffect()
		{
			// Slow motion starts when the ball comes within _distForSlowMotion of the target, and
			// the time step is shrunk to match.
			if(mfSlowMotionPlayedTime > -1.0f && !mbPlayingSlowMotion && _bEnableSlowMotion && _flickItemGO != null)
			{
				Vector3 footBallPos = _flickItemGO.transform.position;
				float fDistance = new Vector3(footBallPos.x-_targetAreaForSlowMotion.x,footBallPos.y-_targetAreaForSlowMotion.y,footBallPos.z-_targetAreaForSlowMotion.z).magnitude;
				if(fDistance < _distForSlowMotion)
				{
					Time.timeScale = 0.4f;
					Time.fixedDeltaTime = 0.005f;
					mbPlayingSlowMotion = true;
					mfSlowMotionPlayedTime = 0.0f;
				}
			}
			
			if(mbPlayingSlowMotion)
			{
				// Counted in scaled time, so a 2 s play time at a scale of 0.4 lasts 5 real
				// seconds; at the end, normal scale and a 1/60 s physics step are restored.
				mfSlowMotionPlayedTime += Time.deltaTime;
				if(mfSlowMotionPlayedTime > _fSlowMotionPlayTime)
				{
					Time.timeScale = 1.0f;
					Time.fixedDeltaTime = 0.0166666668f;
					mfSlowMotionPlayedTime = -100.0f;
					mbPlayingSlowMotion = false;
				}
			}
		}
		
		/// <summary>
		/// Disabling the component stops Update, so no input is captured until Resume.
		/// </summary>
		public  void Pause()
		{
			if(enabled)
			{
				enabled = false;
			}
		}
		
		public   void Resume()
		{
			if(!enabled)
			{
				enabled = true;
				
			}
		}
}
