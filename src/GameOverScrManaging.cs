/// <summary>
/// Game-over screen. On Start it updates cash-play counters in PlayerPrefs and may send a rate-app
/// request. It looks up the level and camera scripts and hides the in-game target view. When
/// _gameOver is set, it shows the score, the stored high score, accuracy and shot count, and sends
/// the high score out. Button presses go through the GUIItemsManager overrides and act only once
/// the manager is Settled. They reload scene 0 or load a loading screen. OnRateAppResult records
/// that rating was requested, which stops further prompts.
/// </summary>
public class GameOverScrManaging : GUIItemsManager
{
	private LevelManaging levelManager;
	private CameraSetting camerascript;
	public bool _gameOver;
	public UnityEngine.GUIText _currentScoreText;
	public UnityEngine.GUIText _highScoreText;
	public UnityEngine.GUIText _accuracyText;
	private float startTime;
	bool isTriger;
	float mtime;
	float maccuracy;
	public UnityEngine.GUIText _noOffShots;
	
	public UnityEngine.GameObject _CashPlayNot;
	private UnityEngine.GameObject mcashPlay;
	
	public int _cashPlayCounterLimit;

	// Use this for initialization
	private void  Start ()
	{
		Init();
			
		// CashPlayStart is cleared on every entry, and CashPlayCount counts visits to this screen;
		// a missing key reads as 0, so the first visit stores 1.
		UnityEngine.PlayerPrefs.SetInt("CashPlayStart",0);
		UnityEngine.PlayerPrefs.SetInt("CashPlayCount",(UnityEngine.PlayerPrefs.GetInt("CashPlayCount")+1));
		// The rating request goes out from the fourth visit on (counts 1-3 skip, 4 sends) and
		// repeats each visit until OnRateAppResult stores RateApp as 1.
		if ((UnityEngine.PlayerPrefs.GetInt("RateApp")!=1)&& UnityEngine.PlayerPrefs.GetInt("CashPlayCount")>=4) 
		{
			  ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(this.OnRateAppResult));
		}
		GameManaging.instance._ScreenBeforePause=gameObject.name;
		
		// Find returns null when no object has that name or tag, and the chained GetComponent
		// would then throw, so both objects must exist when this screen starts.
		levelManager = UnityEngine.GameObject.Find("GameController").GetComponent("LevelManaging") as LevelManaging;
		camerascript = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent("CameraSetting") as CameraSetting;
		mtime=UnityEngine.Time.time;
		
		UnityEngine.GameObject timer =UnityEngine.GameObject.Find("Target View In Game");
		if(timer!=null)
		{
			timer.transform.active=false;
		}
		
		
		if(_gameOver)
		{
			//Score
			int currentScore=GameManaging.instance._gameScore;
			if(_currentScoreText!=null)
			{
				_currentScoreText.text = currentScore.ToString();
			}
			
			//High Score
			if(UnityEngine.PlayerPrefs.GetInt("HighScore")<=currentScore)
			{
				UnityEngine.PlayerPrefs.SetInt("HighScore",currentScore);
			}
			
			if(_highScoreText!=null)
			{
				_highScoreText.text =UnityEngine.PlayerPrefs.GetInt("HighScore").ToString();
				
				// The value sent is the stored best rather than this game's score, and it is sent
				// only when a high-score label is assigned.
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "" +UnityEngine.PlayerPrefs.GetInt("HighScore"), null);
			}
			
			//Accuracy
			float totalHits =GameManaging.instance._totalHitCount;
			float totalShots =GameManaging.instance._noOffShots;
			// Zero shots gives 0 instead of dividing by zero; 7 hits from 10 shots gives 0.7, then
			// 70, shown as "70.0%".
			maccuracy = totalShots>0 ? totalHits/totalShots : 0;
			maccuracy =maccuracy*100;
			if(_accuracyText!=null)
			{
				_accuracyText.text = maccuracy.ToString("F1")+"%";
			}
			
			
			_noOffShots.text=GameManaging.instance._noOffShots.ToString();
		}
	}
	
	//Event received from sub screens
	public void  OnSubScreenSelectedEvent (GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
	}

	//Called from base class GUIItemsManager
	public override void  OnEntryAnimationCompleted ()
	{
		startTime = UnityEngine.Time.time;
		// startTime marks when the entry animation finished, and the full-screen ad request
		// follows at that point.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
	}
	
	//Called from base class GUIItemsManager
	public override void  OnSelectedEvent (GUIItem item)
	{
		// Presses while entry or exit animations run are ignored, because the state must be
		// Settled.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null ) 
		{
			if( item.name == "CashPlay" && mcashPlay==null)
			{		
				// The flag is written to PlayerPrefs before scene index 0 is reloaded, so it
				// survives the reload.
				UnityEngine.PlayerPrefs.SetInt("CashPlayStart",1);
				UnityEngine.Application.LoadLevel(0);		
			}	
			if( item.name == "Mainmenu" && mcashPlay==null)
			{
				UnityEngine.PlayerPrefs.SetInt("CashPlayStart",0);
				_screenManager.LoadScreen("Loading2");
			
			}
			if( item.name == "Restart" && mcashPlay==null)
			{
				
				// Restart switches background full-screen ads off before loading Loading1.
				ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
				 _screenManager.LoadScreen("Loading1");
			}
			
		}
	}
	
	//Called from base class GUIItemsManager
	public override void  OnBackButton ()
	{
	
		// Back does the same as the Mainmenu button, but without the Settled or null-manager
		// checks.
		UnityEngine.PlayerPrefs.SetInt("CashPlayStart",0);
		_screenManager.LoadScreen("Loading2");
	}
	
	
	/// <summary>
	/// Puts shared state back to a fresh run and then loads LoadingScreen. It resets level, score
	/// and goal counters, sets the timer to 61 and difficulty to veryEasyLevel, destroys the ball,
	/// defenders and bonuses, restores the camera pose and disables CounterScripting. It relies on
	/// Start having filled levelManager and camerascript.
	/// </summary>
	void  GameFinished ()
	{
			GameManaging.instance. _currentLevel=0;
			GameManaging.instance._destroyTarget=false;
			GameManaging.instance._timeStop=false;
			GameManaging.instance._goalCount = 0;
			GameManaging.instance._gameScore = 0;
			FlickHandlerScript.instance.enabled=true;
			CounterScripting.instance.CountDownNumberSET=0;
			CounterScripting.instance.Timer=0;
			CounterScripting.instance.GameTime=61;
			CounterScripting.instance.ISTimeFreeze=false;
			levelManager.gamelevel = GameLevel.veryEasyLevel;
			GameManaging.instance.islevel=Level.none;
			
			GameManaging.instance.restart =true;
		
			if(GameManaging.instance.soccer!=null)
			{
				UnityEngine.Object.Destroy(GameManaging.instance.soccer);
			}
			CameraScripting.instance.mfcameraDistance = 20;
			UnityEngine.Camera.main.transform.position = camerascript.cameraInitialPosition;
			UnityEngine.Camera.main.transform.eulerAngles = camerascript.cameraInitialRotation;
			GameManaging.instance.DefenderDestroy();
			GameManaging.instance.bonousDestroy();
			GameManaging.instance._goalContinuty=0;
			GameManaging.instance.bonousGoalCount=0;
			GameManaging.instance._fireballgenerationCount=0;
		UnityEngine.GameObject.Find("GameController").GetComponent<CounterScripting>().enabled=false;
		_screenManager.LoadScreen("LoadingScreen");
	}
	
	/// <summary>
	/// Any RateApplication callback counts as rated, whatever receivedStatus says, which stops the
	/// request from Start.
	/// </summary>
	void OnRateAppResult(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus){
		switch(reqType)
		{
			case eEXTERNAL_REQ_TYPE.RateApplication:
			UnityEngine.PlayerPrefs.SetInt("RateApp",1);
			break;
		}
	}
}
