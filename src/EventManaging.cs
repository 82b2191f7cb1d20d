/*
 * Acts as a game event hub with static start, pause, resume, reset and game-over events that any
 * script can raise through the trigger methods. It also has per-instance GamePause and GameResume
 * delegate chains that Start fills from scene components. The last EventManaging to run Awake
 * becomes instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventManaging : MonoBehaviour {

	public delegate void GameEvent();
	public static event GameEvent OnGameStart;
	public static event GameEvent OnGameOver;
	public static event GameEvent OnPause;
	public static event GameEvent OnResume;
	public static event GameEvent OnResetAll;
	public delegate void GameEventSet();
	public GameEventSet GamePause;
	public GameEventSet GameResume;
	public GameEventSet GameOver;
	/// <summary>
	/// Shared by every scene and instance; OnGameOverTrigger destroys what it holds and empties it.
	/// </summary>
	private static List<GameObject> ActiveObjects = new List<GameObject>();
	public static List<GameObject> ActiveObjectList {
		
		get { return ActiveObjects;	}
	}
	
	public GameObject footBall;
	public CameraSetting _camSet;
	public FlickHandlerScript _flickHandle;
	public CounterScripting _counterSc;
	public TargetMomScript _targetMom;
	public MomentScript _moment;
	public GoalkeeperScript _goalKeeper;
	public ChangeOffset _changeOffset;
	public FlagStates _falgState;
	public FlagMotionScript[] _flagmotion;

	public static EventManaging instance = null;

	void Awake()
	{
		instance = this;
	}

	void Start ()
	{
		// Scene 1 wires the counter, target and moment scripts. Other scenes wire the flag
		// components instead, so there every field used must be assigned and _flagmotion needs at
		// least three entries.
		if(Application.loadedLevel == 1)
		{
			//Pause
			GamePause += _camSet.Pause;
			GamePause += _counterSc.OnGamePause;
			GamePause += _flickHandle.Pause;
			GamePause += _goalKeeper.Pause;
			GamePause += _targetMom.OnGamePause;
			GamePause += _moment.Pause;
			//Resume
			GameResume += _targetMom.OnGameResume;
			GameResume += _camSet.Resume;
			GameResume += _moment.Resume;
			GameResume += _counterSc.OnGameResume;
			GameResume += _flickHandle.Resume;
			GameResume += _goalKeeper.Resume;
			
			GamePause += _changeOffset.GamePaused;
			GameResume += _changeOffset.GameResume;
		}
		else
		{
			GamePause += _camSet.Pause;
			GamePause += _flickHandle.Pause;
			GamePause += _goalKeeper.Pause;
			
			GameResume += _camSet.Resume;
			GameResume += _flickHandle.Resume;
			
			GamePause += _changeOffset.GamePaused;
			GameResume += _changeOffset.GameResume;
			
			GameResume += _goalKeeper.Resume;

			GamePause += _falgState.Pause;
			GameResume += _falgState.Resume;
			
			GamePause += _flagmotion[0].Pause;
			GamePause += _flagmotion[1].Pause;
			GamePause += _flagmotion[2].Pause;
			GameResume += _flagmotion[0].Resume;
			GameResume += _flagmotion[1].Resume;
			GameResume += _flagmotion[2].Resume;
			
			
			
		}

	}

	/// <summary>
	/// Runs only if something subscribed to OnGameStart; it then drops every pause and resume
	/// subscriber before raising the start event.
	/// </summary>
	public static void OnGameStartTrigger()
	{
		if(OnGameStart != null)
		{
			OnPause = null;
			OnResume = null;
			OnGameStart();
		}
	}

	public static void OnPauseTrigger()
	{
		if(OnPause != null)
		{
			OnPause();
		}
	}
	
	public static void OnResumeTrigger()
	{
		if(OnResume != null)
		{
			OnResume();
		}
	}
	
	public static void OnResetAllTrigger()
	{
		if(OnResetAll != null)
		{
			OnResetAll();
		}
	}

	/// <summary>
	/// With no OnGameOver subscriber nothing happens and the list is kept. Otherwise live tracked
	/// objects are destroyed, the list is cleared, and then the event fires.
	/// </summary>
	public static void OnGameOverTrigger()
	{
		if(OnGameOver != null)
		{
			foreach(GameObject obj in ActiveObjectList)
			{
				if(obj != null)
				{
					Destroy(obj);
				}
			}
			ActiveObjectList.Clear();
			OnGameOver();
		}
	}
}
