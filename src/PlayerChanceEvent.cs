/*
 * Pop-up that closes itself as soon as its entry animation ends; when the exit animation finishes,
 * it gives the turn to the AI or the player according to _aichnace.
 */
using UnityEngine;

public class PlayerChanceEvent : GUIItemsManager 
{
	public bool _aichnace;

	GameObject mMainScreenManager;
	ScreenManager screen;
	void Start ()
	{
		Init(); 
		// The GameScreenManager lookup happens only until an exit sets _firstTimeMainmenucall.
		if(!TournamentControll.instance._firstTimeMainmenucall)
		{
			mMainScreenManager = GameObject.Find("GameScreenManager");
			screen = mMainScreenManager.GetComponent<ScreenManager>();
		}
	}
	void Update ()
	{
	}
	public override void OnEntryAnimationCompleted ()
	{
		_screenManager.closeScreenManager();
	}
	public override void OnExitAnimationCompleted ()
	{
		if(_aichnace)
		{
			GameManaging.instance._aichance = true;
			GameManaging.instance._throwAi = true;
		}
		else
		{
			GameManaging.instance._playerChance = true; 
			FlickHandlerScript.instance.startflick =false;		
			TournamentControll.instance._afterPopOver = false;
		}  
		if(mMainScreenManager != null)
		{
 			TournamentControll.instance._firstTimeMainmenucall = true;
		}
	}
}
