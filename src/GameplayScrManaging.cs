/// <summary>
/// In-game HUD. Start registers the static instance, decides whether pause is locked for cash play,
/// and shows the current score. Update then keeps the pause button's enabled state in step with
/// GameManaging._checkPause. The pause button and the back key both raise the pause event, but only
/// when no flick is in progress, and then open the Resume screen. ChangeTimeTexture picks the
/// time-dial texture for a given second.
/// </summary>
public class GameplayScrManaging : GUIItemsManager
{
	public GUIItemButton _pause;
	bool mpauseEnabled;
	
	public UnityEngine.GUIText _playerScore;
	public UnityEngine.GUITexture _timecir;
	public UnityEngine.Texture2D[] _time;
	
	int mprevTimeStore;
	private int msecondtimeStore;
	
	public static GameplayScrManaging instance;
	
	bool mcashPlay;
	void Start ()
	{
		Init();
		
		instance=this;
		
		// A stored CashPlay of 2 disables pause here, and the !mcashPlay checks in Update keep it
		// from being re-enabled.
		if(UnityEngine.PlayerPrefs.GetInt("CashPlay")==2)
		{
			mcashPlay=true;
			_pause.setDisabled(true);
		}
		else
		{
			mcashPlay=false;
		}	
		GameManaging.instance._ScreenBeforePause=gameObject.name;
		_playerScore.text = GameManaging.instance._gameScore.ToString();
		mprevTimeStore=GameManaging.instance._timeCounter;
	}

	void Update ()
	{
		// mpauseEnabled holds the last state applied, so setDisabled runs only on a change. Pause is
		// enabled only while _checkPause is true.
		if(mpauseEnabled && !GameManaging.instance._checkPause && !mcashPlay)
		{
			_pause.setDisabled(true);
			mpauseEnabled=false;
		}
		if(!mpauseEnabled && GameManaging.instance._checkPause && !mcashPlay)
		{
			_pause.setDisabled(false);
			mpauseEnabled=true;
		}
		checkUserButtonInput();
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
		
	}
	
	//Called from base class GUIItemsManager
	public override void  OnSelectedEvent (GUIItem item)
	{
			if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null) 
			{
				if( item.name == "Play")
				{
					 
				}
					
		
				if( item.name == "Pause")
				{
					// The pause event fires only when the flick is idle or still capturing input,
					// but Resume loads in every case.
					if(FlickHandlerScript.instance.meFlickStatus==eFLICK_STATUS.Ildle||FlickHandlerScript.instance.meFlickStatus==eFLICK_STATUS.CapturingInput)
					{
						EventManaging.instance.GamePause.Invoke();
					}
					_screenManager.LoadScreen("Resume");
				}
				
			}
	}
	
	//Called from base class GUIItemsManager
	public override void OnBackButton ()
	{
		// Same rule as the pause button: Resume always loads, and the game-pause event fires only
		// outside a flick.
		if(FlickHandlerScript.instance.meFlickStatus==eFLICK_STATUS.Ildle||FlickHandlerScript.instance.meFlickStatus==eFLICK_STATUS.CapturingInput)
		{
			EventManaging.instance.GamePause.Invoke();
		}
			
		_screenManager.LoadScreen("Resume");
	}
	
	
	
	public void ChangeTimeTexture(int i)
	{
		// Clamps to indices 0..59, so 75 becomes 59 and -3 becomes 0; _time must hold at least 60
		// textures.
		if(i>=60)
			i=59;
		if(i<=0)
			i=0;
		_timecir.texture=_time[i];
	}
	 void OnApplicationPause(bool pause)
	{
	}
}
