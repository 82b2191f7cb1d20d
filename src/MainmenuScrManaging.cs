/// <summary>
/// Main-menu screen that resets shared game state on Start and then goes straight into a game. It
/// opens a countdown screen chosen by the Mode setting. Mode 1 also disables the goalkeeper. The
/// button handlers act only once Settled. They start a game, open the tutorial, or mute and unmute
/// music and sound effects.
/// </summary>
public class MainmenuScrManaging : GUIItemsManager
{
	void Awake ()
	{
		
	}
	// Use this for initialization
	void Start ()
	{
		
	Init();	
		
	GameManaging.instance._ScreenBeforePause=gameObject.name;	
		
		// Mode 1 removes the goalkeeper before the Reset call below.
		if(UnityEngine.PlayerPrefs.GetInt("Mode")==1)
		{
			GameManaging.instance.DisableGoalKeeper();
		}
		SoundManager1.Instance.PlayBGMusic("efx- Crowd idle");
		UnityEngine.GameObject go = UnityEngine.GameObject.Find ("Football character");		
		if(go != null)
		{	
			go.transform.localEulerAngles=new UnityEngine.Vector3(0,180,0);
		}
		GameManaging.instance.Reset();
		GameManaging.instance._hitTarget=false;
		GameManaging.instance._TargetMomentCall=0;
		MaskTargetLevelCreating.instance.DestroyDefender();


		// Start ends here, so the menu hands off to a countdown without waiting for a press.
		startgame();
	}
	public void  startgame()
	{
		// Mode 2 gets CountDown3; any other value, including 0 from a missing key, gets
		// CountDownGO.
		if(UnityEngine.PlayerPrefs.GetInt("Mode")==2)
		_screenManager.LoadScreen("CountDown3");
		
		else
		
		_screenManager.LoadScreen("CountDownGO");
		
		SoundManager1.Instance.PlaySFX("button click");
		
		// Turns off both the camera and its rotation script on _camRotation, then sets counters
		// and flags for a static, non-moving target at level 0.
		GameManaging.instance._camRotation.GetComponent<UnityEngine.Camera>().enabled=false;
		GameManaging.instance._camRotation.GetComponent<CameraRotationScript>().enabled=false;
		GameManaging.instance.goalCount=0;
		GameManaging.instance._static_target=true;
		GameManaging.instance._momentTarget=false;
		GameManaging.instance._currentLevel=0;
	}
	public void  OnSubScreenSelectedEvent (GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
	}
	
	public override void OnEntryAnimationCompleted ()
	{
	}
	
	
	public override void  OnSelectedEvent (GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null ) 
		{
			
			
			// Play always loads CountDown3 whatever Mode holds, whereas startgame chooses by Mode.
			if( item.name == "Play")
			{
				_screenManager.LoadScreen("CountDown3");
				SoundManager1.Instance.PlaySFX("button click");
				
				GameManaging.instance._camRotation.GetComponent<UnityEngine.Camera>().enabled=false;
				GameManaging.instance._camRotation.GetComponent<CameraRotationScript>().enabled=false;
				GameManaging.instance.goalCount=0;
				GameManaging.instance._static_target=true;
				GameManaging.instance._momentTarget=false;
				GameManaging.instance._currentLevel=0;
			}
			else if(item.name=="HowToPlay")
			{
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial1");
			
			} 
			else if(item.name=="musicOn")
			{
				SoundManager1.Instance.PlaySFX("sfx-click");
				SetMusicMute(false);
			
			} 
			else if(item.name=="musicOff")
			{
				SoundManager1.Instance.PlaySFX("sfx-click");
				SetMusicMute(true);
			
			} 
			else if(item.name=="sfxOn")
			{
				SoundManager1.Instance.PlaySFX("sfx-click");
				SetSFXMute(false);
			
			} 
			else if(item.name=="sfxOff")
			{
				SoundManager1.Instance.PlaySFX("sfx-click");
				SetSFXMute(true);
			
			} 
		}
	}
	/// <summary>
	/// Only muting writes MusicStatus (as 1); unmuting changes the music player without touching
	/// PlayerPrefs.
	/// </summary>
	public void SetMusicMute(bool pStatus)
	{
		if (pStatus == false)
		{
			SoundManager1.Instance.mBGMusicPlayer.SetMute(false);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("MusicStatus",1);
			SoundManager1.Instance.mBGMusicPlayer.SetMute(true);
		}
	}
	 
	/// <summary>
	/// Stores SFXStatus as 1 for muted and 0 for unmuted, then applies it to the effects player.
	/// </summary>
	public void SetSFXMute(bool bstatus)
	{
		if (bstatus == false)
		{
			UnityEngine.PlayerPrefs.SetInt("SFXStatus",0);
			SoundManager1.Instance.mSoundFXPlayer.SetMute(false);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("SFXStatus",1);
			SoundManager1.Instance.mSoundFXPlayer.SetMute(true);
		}
	}
}
