/// <summary>
/// Popup whose screen manager is closed after both its entry and exit animations. On exit, a
/// multiplier popup can start the multiplier text animation. A time popup adds the bonus seconds to
/// the clock and totals, sets achievement flags, and animates the time label.
/// </summary>
public class PopUpItemManagerScript : GUIItemsManager 
{
	public bool _multipopup;
	public bool _timePopup;
	public bool _plus;
	void  Start ()
	{
		Init();
			
	}
	
	public override void    OnEntryAnimationCompleted ()
	{
		_screenManager.closeScreenManager();
	}
	public override void  OnExitAnimationCompleted ()
	{
		_screenManager.closeScreenManager();
		// The next if is this one's body, so the streak test applies only when MultiplierText
		// exists with ScoreScallingScript; a _goalContinuty of 2 or more animates, 0 and 1 do not.
		if(UnityEngine.GameObject.Find("MultiplierText")!=null && _multipopup==true 
		&& UnityEngine.GameObject.Find("MultiplierText").GetComponent<ScoreScallingScript>()!=null)
		if (GameManaging.instance._goalContinuty!=0 && GameManaging.instance._goalContinuty!=1 )
		{
			UnityEngine.GameObject.Find("MultiplierText").GetComponent<ScoreScallingScript>().BeginAnimation();
			
		}
		if(UnityEngine.GameObject.Find("TimeLeftText")!=null && _timePopup==true 
		&& UnityEngine.GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>()!=null)
		{
			// The bonus _currentTimeAdd goes into three places: the live clock, the running total
			// and _timeCounter.
			CounterScripting.instance.GameTime += GameManaging.instance._currentTimeAdd;
			GameManaging.instance._taotalTimeIstart=GameManaging.instance._taotalTimeIstart+GameManaging.instance._currentTimeAdd;
			GameManaging.instance._timeCounter=GameManaging.instance._timeCounter+GameManaging.instance._currentTimeAdd;
			// Both checks read the updated total, so one bonus that pushes it past 180 sets both
			// flags; this code only ever sets them.
			if(GameManaging.instance._taotalTimeIstart>=90)
			{
				UnityEngine.PlayerPrefs.SetInt("SecondAchievement",1);
			}
			
			if(GameManaging.instance._taotalTimeIstart>=180)
			{
				UnityEngine.PlayerPrefs.SetInt("SeventhAchiveMentCom",1);
			}
			
			GameManaging.instance.Timecheck();
			
			UnityEngine.GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>().BeginAnimation();
			
		}	
	}

	// Update is called once per frame
	void  Update ()
	{
	}
}
