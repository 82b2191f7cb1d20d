/*
 * Launch loading screen whose entry animation waits 4 seconds the first time it appears and not at
 * all afterwards, then opens NewMainMenuScreen11.
 */
using UnityEngine;


public class OnLaunchLoading : GUIItemsManager {
	
	public MenuItemEntryAnim _LoadingObj;
	/// <summary>
	/// Static, so the count persists across screen loads.
	/// </summary>
	static int _timesShown = 0;
	
	void Start() 
    {
        #region New
		if(_timesShown==0){
			_LoadingObj._InitialStartDelay = 4.0f;
		}else{
			_LoadingObj._InitialStartDelay = 0.0f;
		}
        Init();
        #endregion
	}
	
	#region New Overridden Functions
    public override void OnEntryAnimationCompleted()
    {
		
		_timesShown++;
		_screenManager.LoadScreen("NewMainMenuScreen11");
    }

    public override void OnExitAnimationCompleted()
    {
		
    }

    #endregion
}
