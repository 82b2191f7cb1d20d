/*
 * Screen that keeps background full ads active while open and shows full-screen and bottom banner
 * ads once its entry animation finishes. MianMenu reloads scene 0. Resume and Resume1 deactivate
 * background ads and load MainMenuScreen or TournamentPlayerScreen. The back button does the same,
 * chosen by this object's own name. When the exit animation finishes, it invokes EventManaging's
 * GameResume event.
 */
using UnityEngine;

public class ResumeEvent : GUIItemsManager {

	// Use this for initialization
	void Start () 
	{
		Init();
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				if(item.name == "MianMenu")
				{
					Application.LoadLevel(0);		
				}	
				else if(item.name == "Resume")
				{

					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

					_screenManager.LoadScreen("MainMenuScreen");
				}
				else if(  item.name == "Resume1")
				{

					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

					_screenManager.LoadScreen("TournamentPlayerScreen");
				}
				
			}
		}	
	}

	public override void OnBackButton()
	{
		// Any other object name makes the back button do nothing.
		if(transform.name.Equals("Resume"))
		{
			
			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

			_screenManager.LoadScreen("MainMenuScreen");
		}
		else if(transform.name.Equals("Resume1"))
		{

			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;

			_screenManager.LoadScreen("TournamentPlayerScreen");
		}

	}
	public override void OnEntryAnimationCompleted ()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,string.Empty,null);
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty,null);
	}
	public override void OnExitAnimationCompleted ()
	{
		EventManaging.instance.GameResume.Invoke();
	}
}
