/*
 * Runs the time-attack countdown, which Start enables only when the "Mode" preference is 2. Each
 * Update adds frame time to an elapsed timer and derives the remaining time as GameTime minus it.
 * The rounded results go to strings, to GameManaging and to _time, which the text display reads.
 * When one second or less remains, it stops flick input, plays sounds, freezes the clock and
 * raises game over two seconds later. Game over then loads the game-over screen.
 */
using UnityEngine;
using System.Collections;

public class CounterScripting : MonoBehaviour 
{
    bool istimeFreeze = false;
	private float mftimer=0.0f;
	private float mfCountDownNumber;
	private float mshowCountdown;
	private float mfinitialTime;
	/// <summary>
	/// Starting at 61 with the stop at one second left gives 60 seconds of play.
	/// </summary>
	private float mfgameTime=61.0f;
	private float mfshowGameTime = 61.0f;
	public string mftimeleft="0";
    public string mleft = "0";
	LevelManaging levelManager;
    public static CounterScripting instance;

	/* Public Members*/
	public GameObject _screenManagerObject;
	public string TimeLeft
	{
		get{return mftimeleft;}
		set{mftimeleft = value;}
	}
	public float InitialTime
	{
		get{return mfinitialTime;}
		set{mfinitialTime = value;}
	}
	public float CountDownNumberSET
	{
		get{return mfCountDownNumber;}
		set{mfCountDownNumber = value;}
	}
	public float GameTime
	{
		get{return mfgameTime;}
		set{mfgameTime = value;}
	}
    public float ShowGameTime
	{
		get{return mfshowGameTime;}
		set{mfshowGameTime = value;}
	}
    public float Timer
	{
		get{return mftimer;}
		set{mftimer = value;}
	}
    public bool ISTimeFreeze
    {
        get { return istimeFreeze; }
        set { istimeFreeze = value; }
    }
	public float _time;
	float _buzeerTime;
    public CameraSetting camerascript;

	void Start () 
	{
        instance = this;
		/*** event manager ***/
		GameEventManaging.Pause           += new GameEventManaging.GameEvent(Pause);
		GameEventManaging.Resume          += new GameEventManaging.GameEvent(Resume);
		GameEventManaging.GameOver        += new GameEventManaging.GameEvent(GameOver);
		
		
		mfCountDownNumber=0;
        levelManager = (GameObject.Find("GameController").GetComponent("LevelManaging") as LevelManaging);
        camerascript = (GameObject.FindGameObjectWithTag("MainCamera").GetComponent("CameraSetting") as CameraSetting);
        if (PlayerPrefs.GetInt("Mode") == 2)
        {
            mtimeAttackMode = true;
        }
	}
	
	bool mtimeAttackMode=false;

	void Update () 
	{
        // The inner if is this condition's whole body; a freeze, a GameManaging time stop or a
        // non-time-attack mode skips the countdown entirely.
        if (mtimeAttackMode && !istimeFreeze && !GameManaging.instance._timeStop)
		if(mfCountDownNumber>=0)
		{
          mftimer += Time.deltaTime;
		  mfCountDownNumber = mfgameTime-mftimer;
		  mshowCountdown = mfshowGameTime-mftimer;
			// Ending at one second rather than zero; the clamp to 0 plus the freeze keeps the
			// clock stopped afterwards.
			if(mfCountDownNumber<=1)
			{
				FlickHandlerScript.instance.enabled=false;
				mfCountDownNumber=0;
                // Because istimeFreeze is set in the same frame, this coroutine and the sounds
                // start only once.
                StartCoroutine(timeAttackGameOver());
                SoundManager1.Instance.PlaySFX("buzzer (alarm)");
                SoundManager1.Instance.PlaySFX("efx- game over1");
                istimeFreeze = true;

			}
			// Mathf.Round sends halves to the even number, so 12.5 shows "12" and 13.5 shows "14".
			mftimeleft = Mathf.Round(mfCountDownNumber).ToString();
            mleft = Mathf.Round(mshowCountdown).ToString();
			// The cast truncates, so 9.8 seconds left is stored as 9.
			GameManaging.instance._timeCounter=(int)mfCountDownNumber;
			_time=mfCountDownNumber;
		}

    }

    // The events are static: a destroyed counter leaves them.
    void OnDestroy()
    {
		GameEventManaging.Pause           -= new GameEventManaging.GameEvent(Pause);
		GameEventManaging.Resume          -= new GameEventManaging.GameEvent(Resume);
		GameEventManaging.GameOver        -= new GameEventManaging.GameEvent(GameOver);
    }

    /// <summary>
    /// Delays the game-over event by two seconds after time runs out.
    /// </summary>
    IEnumerator timeAttackGameOver()
    {
        yield return new WaitForSeconds(2f);
        GameEventManaging.TriggerGameOver();
    }
	
	void Pause() 
	{
		
	}
	
	void Resume() 
	{
		
	}
	
	void GameOver() 
	{
		// Loads the game-over screen when the GameOver event fires.
		GameManaging.instance._ScreenManager.LoadScreen("GameOverScreen");
	}

    void last10SecpopUP()
    {
    }

	/// <summary>
	/// Bonus time works by lowering elapsed time: with 50 seconds elapsed, adding 5 leaves 45, so
	/// 16 instead of 11 seconds remain.
	/// </summary>
	public void AddExtraTime(float pTimeValue)
	{
		mftimer=mftimer-pTimeValue;
	}

    /// <summary>
    /// Disabling stops Update, so the elapsed timer does not advance while paused.
    /// </summary>
    public void OnGamePause()
    {
        enabled = false;
    }

    public void OnGameResume()
    {
        enabled = true;
    }
}
