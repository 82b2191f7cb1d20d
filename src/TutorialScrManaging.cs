/// <summary>
/// Tutorial pages linked in a chain: Next buttons step forward and Back buttons step back through
/// named screens, each with a click sound, once the manager is Settled.
/// </summary>
public class TutorialScrManaging : GUIItemsManager {
	// Use this for initialization
	void Start () {
	
		Init();
		// Records this screen as _ScreenBeforePause, as the game-over, gameplay and main-menu
		// screens also do in Start.
		GameManaging.instance._ScreenBeforePause=gameObject.name;
	}

	
	//Event received from sub screens
	public void  OnSubScreenSelectedEvent (GUIItem item)
	{
		// Logs every sub-screen event, even those that arrive before the Settled check.
		UnityEngine.Debug.Log( item.name+"here");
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
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null ) 
		{
			// Page order is Tutorial1, Tutorial2, Tutorial67, Tutorial74, Tutorial75, Tutorial7.
			// BackN loads the page before page N, and Back1 returns to MainMenuScreen1. NextN
			// loads the page after it, and Next6 and Next7 both end at MainMenuScreen1.
			if( item.name == "Back1"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("MainMenuScreen1");	
			}
			else if( item.name == "Back2"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial1");	
			}
			else if( item.name == "Back3"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial2");	
			}
			else if( item.name == "Back4"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial67");	
			}
			else if( item.name == "Back5"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial74");	
			}
			else if( item.name == "Back6"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial75");	
			}
			else if( item.name == "Back7"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial7");	
			}
			else if( item.name == "Tutorial8"){
				
			}
			else if( item.name == "Next1"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial2");	
			}
			else if( item.name == "Next2"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial67");	
			}
			else if( item.name == "Next3"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial74");	
			}
			else if( item.name == "Next4"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial75");	
			}
			else if( item.name == "Next5"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("Tutorial7");	
			}
			else if( item.name == "Next6"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("MainMenuScreen1");	
			}
			else if( item.name == "Next7"){
				SoundManager1.Instance.PlaySFX("button click");
				_screenManager.LoadScreen("MainMenuScreen1");	
			}
		}
	}
	
	public override void OnExitAnimationCompleted ()
	{
		
	}
}
