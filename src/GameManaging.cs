/*
 * Sets up and respawns the ball for the penalty and free-kick rounds, using a singleton that other
 * scripts reach through GameManaging.instance. Awake sets that instance and caches collaborators
 * found by tag and name. Start then reads PlayerPrefs to choose tournament or time-attack play.
 * StartGame picks a random target movement and calls GenerateFootball, while TournamentMode goes
 * through GenerateFootballTourna, _playerBall and AiBall instead. Each spawn path stores the new
 * ball in soccer and passes that same reference to the event manager, the goalkeeper and the flick
 * handler, so all of them act on the current ball.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManaging : MonoBehaviour {
	/// <summary>
	/// This is serializable so it can be edited in the inspector, but Start overwrites gameMode
	/// with CareerAuto.
	/// </summary>
	[System.Serializable]
	public class SelectedGame
	{
		 /// <summary>
		 /// none is pinned to 0, so a default-initialised GameMode is none, which no case in
		 /// StartGame handles and so spawns no ball.
		 /// </summary>
		 public enum GameMode
		{
			none=0,
			CareerAuto	,
			CareerPracticeAuto	,
			CareerPracticeManual ,
			ArcadePenalty	,		
			ArcadeFreeKickAuto	,	
			ArcadeFreeKickManual	,	
			ArcadeChallanges ,		
		}
		public GameMode			gameMode;
		public int[]            selectedChallageIndex;
		
	}
	[System.Serializable]
	public class SelectedRegionDetail
	{

		/// <summary>
		/// Each entry holds exactly two ints unless the inspector resizes the array.
		/// </summary>
		public int[]				selectedArray=new int[2];
				
	}
	public SelectedGame selectedGame;
	/// <summary>
	/// Unity runs this after Awake, so the instance and the cached components already exist here.
	/// </summary>
	void	Start()
	{
		selectedGame.gameMode=GameManaging.SelectedGame.GameMode.CareerAuto;
		if(_penPoint!=null)
		{
			// Only the height changes; x and z keep their scene values. Every tournament ball is
			// spawned at this point.
			_penPoint.position=new Vector3(_penPoint.position.x,-0.976f,_penPoint.position.z);
		}
		mSeleectTeam=PlayerPrefs.GetInt("SelectedCountry");
		// Records the starting positions of the first three defenders, so _defender needs at least
		// three entries.
		easydefInitialpos=_defender[0].transform.position;
		mediumdefInitialPos=_defender[1].transform.position;
		HardDefInipos=_defender[2].transform.position;
		// PlayerPrefs.GetInt returns 0 for a missing key. A fresh install therefore falls through
		// to TimeAttackMode.
		if(PlayerPrefs.GetInt("Mode")==1)
		{	
			_currentGameMode=EGameMode.TournamentMode;
		}else{
			_currentGameMode=EGameMode.TimeAttackMode;
			// Only time-attack sets the keeper texture here, taking entry 0 of _goalKeeperTexture.
			_goalKeeperMat.mainTexture=_goalKeeperTexture[0];
		}
	}
	GameObject mygameObject;
	EventManagers eventmanager;
	public bool _checkPause;
	public TargetLevelManaging _targetleveManager;
	public BonousTargetmovemnt ebonousTargetmove;
	public Texture[] ballsTexture;
	LevelManaging levelManager;
	public CameraSetting camerascript;
	public Transform generationPoint;
	
	/// <summary>
	/// instance is set first, so other scripts that read GameManaging.instance in their own Start
	/// find it. If the "MainCamera" or "goalkeeper" tag, or an object named "GameController", is
	/// missing, the lookup returns null and the chained GetComponent throws.
	/// </summary>
	void Awake()
	{
		instance=this;
		mygameObject=gameObject;
		eventmanager=mygameObject.GetComponent("EventManagers")	as EventManagers;
		camerascript=GameObject.FindGameObjectWithTag("MainCamera").GetComponent("CameraSetting") as CameraSetting;
		goalkeeper=GameObject.FindGameObjectWithTag("goalkeeper").GetComponent("GoalkeeperScript")	as GoalkeeperScript;
		levelManager=GameObject.Find("GameController").GetComponent("LevelManaging")	as LevelManaging;
	}
	/// <summary>
	/// The spawn code reads indices 0, 1 and 4. Index 4 needs the inspector array to hold at least
	/// five entries, more than this default length of 4.
	/// </summary>
	public  GameObject[] FootballPrefabs=new GameObject[4];

	public Vector3 cameraPos;
	public Transform goalpostmidPont;
	Vector3 Pointpos1;
	Vector3 generationpos;
	public GoalkeeperScript goalkeeper;
	public GameObject  netPrefab;
	public Transform NetGenerationPoint;
	public FootballScript football;
	public GameObject soccer;

	/// <summary>
	/// Assigned in Awake. If several GameManaging components exist, the last one to wake wins.
	/// </summary>
	public static GameManaging instance;
	public GameObject MainCamera;
	public GameObject[] _defender;
	Vector3 easyLevelDefPos;
	Vector3 mediumleveldefpos;
	Vector3 hardleveldefpos;
	Vector3 veryhardleveldefpos;
	//Intial position of defender
	Vector3	easydefInitialpos;
	Vector3	mediumdefInitialPos;
	Vector3	HardDefInipos;
	Vector3	veryhardDefInPos;
	bool easyLevelAi;
	bool mediumlevelAi;
	bool hardlevelAi;
	bool veryhardLevelAi;

	public bool restart;

	public int _goalCount=0;
	public int _goalContinuty=0;

	 int mibonousgoalCount;
	public int	bonousGoalCount{
		get{
			return mibonousgoalCount;
		}
		set{
			mibonousgoalCount=value;
		}
	}	
	int mibomouscountDestroy;
	/// <summary>
	/// When this exceeds 1, every ball spawn ends by destroying all entries in bonousList.
	/// </summary>
	public int bonousDestroypoint{
		get{
			return mibomouscountDestroy;
		}
		set{
			mibomouscountDestroy=value;
		}
	}
	public  GameObject[] _mediumlevel;
	public  GameObject[] _mediumLeft;
	public  GameObject[] _mediumRight;
	public  GameObject[] _veryhardlevel;
	public  GameObject[] _veryhardLeft;
	public  GameObject[] _veryhardRight;
	public  GameObject[] _hardlevel;
	public  GameObject[] _hardLeft;
	public  GameObject[] _hardRight;
	public 	Transform[]_WavePoints;
	/* 
	 *  Set of new variables declared for FreeKick Mode 
	 *  
	 **/
	
	public	Level			islevel;
	public	Level			currentLevel;
	public	bool			ispenaltyhit;
	
	public	GameObject	_screenPattern;
	public	int				_gameScore;
	public	int			_currentScore;
	public	int			_multiplier;
	public	int		_penaltybonousCount;
	public	bool		ispenaltybonousCount;
	public	GameObject	_goalParticle;
	public	GameObject	_camRotation;
	public	bool		isdefenderAniamtionStart;
	public	bool		isdefenderIdleanimation;
	public	int		_fireballgenerationCount;
	public	GameObject	_netGlowEffect;
	public	GameObject	_goalBoarderLine;
	public 	int		_numberOfChild;
	public	int	_currentTimeAdd;
	public	int	_currentTargetValue;
	public	bool	_timeStop;
	public	int	_currentLevel;
	public	bool   _gennewBall;
	public bool	_destroyTarget;
	public	Vector3	_hitPoint;
	public	GameObject _plus;
	public	Vector3	_TargetHItPoint;
	public	int	_onetimeScorePopup;
	public	int _onetimeMultiPopup;
	
	/*
	 * 
	 * Penalty  Mode Challanges
	 * 
	 * */
	public	MaskTargetLevelCreating				_maskTargetLevelCreation;
	public	int	goalCount;
	public	Transform	_staticTarget1;
	public	Transform	_staticCollider1;
	public	Transform	_momentTarget1;
	public	Transform	_momentCoolider1;
	public	Transform	_digonalTarget;
	public	Transform	_digonalCollider;
	public	Transform	_digonalTargetView;
	public	bool		PlayerHItGoal;
	
	public Texture[]		    _goalKeeperTexture;
	public Material         _goalKeeperMat;
	public Transform        _goalKeeperPlayer;
	int level;
	public	int		_noOffShots;
	public	int		_totalHitCount;
	
	public	bool	_playerChance;
	public	bool	_aichance;
	public	GameObject	_playerChnaceManager;
	public	GameObject	_aiChanceManager;
	public	bool	_throwAi;
	public	int		_gameCount;
	
	public 	int 	_onetimeCall;
	public bool 		_static_target;
	public bool 		_momentTarget;
	public	int	_TargetMomentCall;

	public	int	_levelStoreValue;

	public	Transform	_targetView;
	public	bool	_hitTarget;

	public	ScreenManager _ScreenManager;
	public	string	_ScreenBeforePause;
	public	Transform	_goalkeeper;
	
	int mSeleectTeam;
	public	Transform	_penPoint;
	
	public	bool	_playerchanceHit;
	public List<int>					saveAccPoint=new List<int>();
	public List<int>					saveDistance=new List<int>();
	public List<GameObject>defenderPatternList=new List<GameObject>();
	/// <summary>
	/// Only levelProgression writes this, copying the camera distance it has just set.
	/// </summary>
	float mfcurrentCamDis=20f;
	public List<GameObject>bonousList=new List<GameObject>();

	public int			_moveDirection=1;
	public int			_timeCounter=60;
	public List<SelectedRegionDetail>	selectedRegionDetailList=new List<SelectedRegionDetail>();
	public float		_taotalTimeIstart=60f;

	/// Tournament Mode Variable Declaration
	public	int	bullsEyeCount=0;
	public	int	twosecHitCount=0;
	public	int	_goalsCount=0;
	public	float	_totalTime;
	public EGameMode	_currentGameMode;
	public enum EGameMode{
		TournamentMode,
		TimeAttackMode
	}
	
	/// <summary>
	/// Starts a non-tournament round: it activates the moving target, enables the mask colliders,
	/// chooses one of four target movements, then spawns a ball according to gameMode.
	/// </summary>
	public void StartGame()
	{
		_static_target=false;
		_momentTarget=true;

		TargetMomScript.instance.ActiveObject();
		MaskTargetLevelCreating.instance.EnableCollider();
		// Random.Range with ints excludes the upper bound, so targetMove is 0 to 3 and each of the
		// four branches can occur.
		int targetMove=Random.Range(0,4);
		// Stores which movement was picked (0 right, 1 left, 2 up, 3 diagonal) for code that reads
		// it later.
		_levelStoreValue=targetMove;
		
		if(targetMove==0)
		{
			TargetMomScript.instance.SetObjectRight();
		
		}else if(targetMove==1)
		{
			TargetMomScript.instance.SetObjectLeft();
		
		}else if(targetMove==2)
		{
			TargetMomScript.instance.MoveUp();
		}else{
			MomentScript.instance.ReSet();
		
			TargetMomScript.instance.EnableDigonalTarget();
		}

		// This goes through the static instance, which is this object when only one GameManaging
		// exists.
		instance._hitTarget=true;
		

		// Every listed mode except ArcadeChallanges spawns a ball. none has no case, so it spawns
		// nothing.
		switch(selectedGame.gameMode)
		{
		case GameManaging.SelectedGame.GameMode.CareerAuto:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.CareerPracticeAuto:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.CareerPracticeManual:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.ArcadePenalty:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.ArcadeFreeKickAuto:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.ArcadeFreeKickManual:
			GenerateFootball();
			break;
		case GameManaging.SelectedGame.GameMode.ArcadeChallanges:
			break;
		}
	}
	/// <summary>
	/// Maps _currentLevel to the level manager's GameLevel: for example 2 gives mediumLevel, while
	/// any value above 3, or below 0, gives veryHardLevel. It then resets the defenders, goalkeeper
	/// and flick state before spawning a ball at generationPoint.
	/// </summary>
	public void GenerateFootball()
	{
		switch(instance._currentLevel)
		{
		case 0:
			levelManager.gamelevel=GameLevel.veryEasyLevel;
			level=0;
			break;
		case 1:
			levelManager.gamelevel=GameLevel.Easylevel;
			level=0;
			break;
		case 2:
			levelManager.gamelevel=GameLevel.mediumLevel;
			level=1;
			break;
		case 3:
			levelManager.gamelevel=GameLevel.Hardlevel;
			level=2;
			break;
		default:
			levelManager.gamelevel=GameLevel.veryHardLevel;
			level=2;
			break;
		}
		isdefenderAniamtionStart=false;
		isdefenderIdleanimation=true;
		if(Defender1.instance!=null)
			Defender1.instance.isAnimationCalled=false;
		goalkeeper.transform.position=goalkeeper.goalkeeperInitialPosition;
		goalkeeper.transform.eulerAngles=goalkeeper.goalkeeperInitialRotation;
		// The flick handler is set back to idle before the scene is repositioned, so no flick in
		// progress carries over to the new ball.
		camerascript.gameObject.GetComponent<FlickHandlerScript>().setStatus(eFLICK_STATUS.Ildle);
		// restart resets the camera distance to 20 and is cleared here, so only the first spawn
		// after a restart does this.
		if(restart==true)
		{
			levelManager.Position(levelManager.gamelevel);
				CameraScripting.instance.mfcameraDistance=20f;
			restart=false;
		}else{
			levelManager.Position(levelManager.gamelevel);
		}
		goalkeeper.constraint = true;
		FlickHandlerScript.instance.gamestart = true;
		goalkeeper.ReadyState = false;
		goalkeeper.WormState = true;
		// Once _fireballgenerationCount reaches 3, the prefab at index 1 is spawned instead of
		// index 0.
		if(_fireballgenerationCount>=3){
			soccer=	Instantiate(FootballPrefabs[1],generationPoint.position,Quaternion.identity) as GameObject;
		}else{
			soccer=	Instantiate(FootballPrefabs[0],generationPoint.position,Quaternion.identity) as GameObject;
		}
		//ball texture
		soccer.renderer.material.SetTexture("_MainTex",ballsTexture[FlickHandlerScript.instance.ballIndex]);

		
		level=0;
		MaskTargetLevelCreating.instance.DefenderCreation(level);
		soccer.name = "Football";
		eventmanager.footBall = soccer;
		goalkeeper.football = soccer;
		FlickHandlerScript.instance._flickItemGO=soccer;
		levelManager.bonousTargetGeneration();
		// A value of 0 or 1 leaves the bonus targets alone; 2 or more destroys every entry in
		// bonousList.
		if(mibomouscountDestroy>1)
		{
			bonousDestroy();
		}
	}
	/// <summary>
	/// Only the exact counts 2, 4, 9 and 15 raise the difficulty, and each step moves the camera
	/// further back: 20, 23, 25, 28. Any other count, for example 3, takes the default branch. That
	/// sets gamelevel to veryEasyLevel and the camera to 15, while islevel, currentLevel and
	/// currentGamelevel keep their last values.
	/// </summary>
	public void levelProgression(int goalCount)
	{
		switch (goalCount)
		{
		case 2:
			islevel = Level.easyLevel;
			currentLevel = Level.easyLevel;
			levelManager.gamelevel=GameLevel.Easylevel;
			levelManager.currentGamelevel=GameLevel.Easylevel;
			CameraScripting.instance.mfcameraDistance=20f;
			mfcurrentCamDis=CameraScripting.instance.mfcameraDistance;
			break;
		case 4:
			islevel = Level.mediumLevel;
			currentLevel = Level.mediumLevel;
			levelManager.gamelevel=GameLevel.mediumLevel;
			levelManager.currentGamelevel=GameLevel.mediumLevel;
			CameraScripting.instance.mfcameraDistance=23f;
			
			mfcurrentCamDis=CameraScripting.instance.mfcameraDistance;
			break;
		case 9:
			islevel = Level.HardLevel;
			currentLevel = Level.HardLevel;
			levelManager.gamelevel=GameLevel.Hardlevel;
			levelManager.currentGamelevel=GameLevel.Hardlevel;
			CameraScripting.instance.mfcameraDistance=25f;
			mfcurrentCamDis=CameraScripting.instance.mfcameraDistance;
			break;
		case 15:
			islevel = Level.veryHardLevel;
			currentLevel = Level.veryHardLevel;
			levelManager.gamelevel=GameLevel.veryHardLevel;
			levelManager.currentGamelevel=GameLevel.veryHardLevel;
			CameraScripting.instance.mfcameraDistance=28f;
			mfcurrentCamDis=CameraScripting.instance.mfcameraDistance;
			
			break;
		default:
			levelManager.gamelevel=GameLevel.veryEasyLevel;
			CameraScripting.instance.mfcameraDistance=15f;
			break;
		}
	}

	// Function to destroy all the active Defender
	public void DefenderDestroy()
	{
		// Entries whose objects were already destroyed compare equal to null in Unity and are
		// skipped. The list is emptied after the loop, not during it.
		if(defenderPatternList.Count>0)
		{
			foreach(GameObject row in defenderPatternList)
			{
				if(row!=null)
					Destroy(row);
			}
			defenderPatternList.Clear();
		}
	}
	// Function to destroy all the active bonous target
	public void bonousDestroy()
	{
		// This works like DefenderDestroy: destroyed entries are skipped and the list is cleared
		// after iteration.
		if(bonousList.Count>0)
		{
			foreach(GameObject bonousTarget in bonousList)
			{
				if(bonousTarget!=null)
					Destroy(bonousTarget);
			}
			bonousList.Clear();
		}
	}
	
	//Function to change hitpoint of target
	public	void ChangeHitPoint()
	{
		// The marker is spawned at _TargetHItPoint with the prefab's own rotation and removed
		// after half a second.
		Vector3	newHitPoint=new Vector3(_TargetHItPoint.x,_TargetHItPoint.y,_TargetHItPoint.z+5);	
		GameObject	hitMarker=Instantiate(_plus,_TargetHItPoint,_plus.transform.rotation) as GameObject;
	
		Destroy(hitMarker,0.5f);
	}
	//coroutine
	public	void	Timecheck()
	{
		StartCoroutine(glowDelay());
	}
	
	/// <summary>
	/// _timeStop becomes true 0.3 seconds after Timecheck and false again 0.7 seconds later, so it
	/// is set for roughly the second half of one second.
	/// </summary>
	IEnumerator glowDelay()
	{
		yield return new WaitForSeconds(0.3f);
		_timeStop=true;
		yield return new WaitForSeconds(0.7f);
		if(_timeStop==true)
			_timeStop=false;
	}
	/*
	 * 
	 * Function for Penalty Challanges
	 **/
	public	void	Reset()
	{
		// This does something only when the saved Mode is 2; for any other value it is a no-op. It
		// shows the static target and its collider, hides the moving and diagonal targets and the
		// target view, zeroes the tournament counters and sets the clock back to 60 seconds.
		if(PlayerPrefs.GetInt("Mode")==2)
		{
			_staticTarget1.active=true;
			_staticCollider1.active=true;
			_momentTarget1.active=false;
			_momentCoolider1.active=false;
			_digonalTarget.transform.active=false;
			_digonalTargetView.transform.active=false;
			_digonalCollider.transform.active=false;
			_targetView.transform.active=false;
			bullsEyeCount=0;
			twosecHitCount=0;
			goalCount=0;
			_totalTime=0;
			instance._taotalTimeIstart=60f;
		}
	}
	/// <summary>
	/// Only the renderer is hidden, so the keeper still exists and takes part in play.
	/// GenerateFootballTourna shows it again.
	/// </summary>
	public void DisableGoalKeeper()
	{
		_goalkeeper.transform.renderer.enabled=false;
	}
	//Screen Function declaration
	public void CheckGameOnPauseOrResume(bool pause)
	{
		if(pause)
		{
			SoundManager1.Instance.mBGMusicPlayer.Pause();
			_ScreenManager.LoadScreen("OnPauseAndResume");
			if(CounterScripting.instance!=null){
				CounterScripting.instance.enabled=false;
			}
		}else{
			SoundManager1.Instance.mBGMusicPlayer.Resume();
			_ScreenManager.LoadScreen(_ScreenBeforePause);
			if(CounterScripting.instance!=null){
				CounterScripting.instance.enabled=true;
			}
		}
	}
	/// <summary>
	/// Both target flags are cleared, so neither the static nor the moving challenge target is in
	/// use for tournament play.
	/// </summary>
	public void TournamentMode()
	{
		_static_target=false;
		_momentTarget=false;
		GenerateFootballTourna();
	}	
	/// <summary>
	/// The tournament ball spawn always uses veryEasyLevel and Position1, and it spawns at
	/// _penPoint instead of generationPoint. The flick handler's state picks the turn. On the
	/// player's turn it enables flicking, spawns the player chance manager and prefab 0. Otherwise
	/// it clears the AI flags, spawns the AI chance manager and prefab 4. Both turns update the
	/// tournament counters and the keeper image.
	/// </summary>
	public void GenerateFootballTourna()
	{
		levelManager.gamelevel=GameLevel.veryEasyLevel;
		
		isdefenderAniamtionStart=false;
		isdefenderIdleanimation=true;
		if(Defender1.instance!=null)
			Defender1.instance.isAnimationCalled=false;
		
		
		goalkeeper.transform.position=goalkeeper.goalkeeperInitialPosition;
		goalkeeper.transform.eulerAngles=goalkeeper.goalkeeperInitialRotation;
		_goalkeeper.transform.renderer.enabled=true;
		camerascript.gameObject.GetComponent<FlickHandlerScript>().setStatus(eFLICK_STATUS.Ildle);
		
		if(restart==true)
		{
			levelManager.Position1(levelManager.gamelevel);
			
			CameraScripting.instance.mfcameraDistance=20f;
			restart=false;
		}else{
			levelManager.Position1(levelManager.gamelevel);
		}
		goalkeeper.constraint = true;
		FlickHandlerScript.instance.gamestart = true;
		goalkeeper.ReadyState = false;
		goalkeeper.WormState = true;
		if(FlickHandlerScript.instance._currentState==FlickHandlerScript.ePlayingState.PlayerState)
		{
			FlickHandlerScript.instance.startflick=true;
			Instantiate(_playerChnaceManager);
			soccer=	Instantiate(FootballPrefabs[0],_penPoint.position,Quaternion.identity) as GameObject;
			TournamentControll.instance.PlayerChanceCount();
			TournamentControll.instance.ChangeGoalKeeperPlayerImage();
		}else{
			_aichance=false;
			_throwAi=false;
			Instantiate(_aiChanceManager);
			
			soccer=	Instantiate(FootballPrefabs[4],_penPoint.position,Quaternion.identity) as GameObject;
			TournamentControll.instance.AichanceCount();
			TournamentControll.instance.ChangeGoalKeeperAiImage();
		}
		//ball texture
		soccer.renderer.material.SetTexture("_MainTex",ballsTexture[FlickHandlerScript.instance.ballIndex]);
		
		soccer.name = "Football";
		eventmanager.footBall = soccer;
		goalkeeper.football = soccer;
		FlickHandlerScript.instance._flickItemGO=soccer;
		levelManager.bonousTargetGeneration();
		if(mibomouscountDestroy>1)
		{
			bonousDestroy();
		}
	}
	/// <summary>
	/// Spawns the next player ball without resetting the goalkeeper pose, the level or the flick
	/// status, which GenerateFootballTourna does. The keeper renderer is shown again first.
	/// </summary>
	public void	_playerBall()
	{
		_goalKeeperPlayer.renderer.enabled=true;
		goalkeeper.constraint = true;
		FlickHandlerScript.instance.gamestart = true;
		goalkeeper.ReadyState = false;
		goalkeeper.WormState = true;
		soccer=	Instantiate(FootballPrefabs[0],_penPoint.position,Quaternion.identity) as GameObject;
		TournamentControll.instance.PlayerChanceCount();
		TournamentControll.instance.ChangeGoalKeeperPlayerImage();
		//ball texture
		soccer.renderer.material.SetTexture("_MainTex",ballsTexture[FlickHandlerScript.instance.ballIndex]);
		soccer.name = "Football";
		eventmanager.footBall = soccer;
		goalkeeper.football = soccer;
		FlickHandlerScript.instance._flickItemGO=soccer;
		levelManager.bonousTargetGeneration();
		if(mibomouscountDestroy>1)
		{
			bonousDestroy();
		}
	}
	/// <summary>
	/// This is the AI counterpart of _playerBall: it spawns prefab 4 at _penPoint and advances the
	/// AI chance count. It then hands the ball to the same collaborators.
	/// </summary>
	public void	AiBall()
	{
		
		_goalKeeperPlayer.renderer.enabled=true;
		goalkeeper.constraint = true;
		FlickHandlerScript.instance.gamestart = true;
		goalkeeper.ReadyState = false;
		goalkeeper.WormState = true;
		
		soccer=	Instantiate(FootballPrefabs[4],_penPoint.position,Quaternion.identity) as GameObject;
		TournamentControll.instance.AichanceCount();
		TournamentControll.instance.ChangeGoalKeeperAiImage();
		soccer.name = "Football";
		eventmanager.footBall = soccer;
		goalkeeper.football = soccer;
		FlickHandlerScript.instance._flickItemGO=soccer;
		levelManager.bonousTargetGeneration();
		if(mibomouscountDestroy>1)
		{
			bonousDestroy();
		}
	}
}
