/*
 * Closing step of the countdown. It registers itself for pause, plays a sound, and shows an
 * alternate image in tournament mode. About 0.4 seconds after start it hands off to gameplay by
 * loading the next screen and enabling the CounterScripting component on the GameController
 * object.
 */
using engine;
using engine.helpers;
using UnityEngine;

/// <summary>
/// Last countdown step. The stored "Mode" decides what comes next: 2 starts a Time Attack round and 1
/// starts a tournament.
/// </summary>
public class CountdownStartGo : GUIItemsManager
{
	private float startTime;
	private bool isTriger;
	public GUITexture _alpha;
	public Texture2D _alphaImage;
	
	
	
	
	private void Awake()
	{

	}
	
	private void Start()
	{
		Init();
		isTriger = true;
		startTime = Time.time;
		GameManaging.instance._ScreenBeforePause = this.gameObject.name;
		SoundManager1.Instance.PlaySFX("efx- game over1");
		
		
	}
	
	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			return;
		}
	}
	
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			
			
		}
	}
	
	public override void OnEntryAnimationCompleted()
	{
		// Only mode 1 swaps the GUITexture to _alphaImage, and other modes keep the texture
		// already set on the object.
		if(PlayerPrefs.GetInt("Mode") == 1)
		{
			_alpha.texture = _alphaImage;
		}
	}
	public override void OnExitAnimationCompleted()
	{
		
	}


	
	void Update()
	{
		if(isTriger  && Time.time -startTime > 0.4f )
		{
			// For any stored mode other than 1 or 2, isTriger stays true, so both checks repeat
			// every frame without loading a screen.
			if(PlayerPrefs.GetInt("Mode") == 2)
			{

				_screenManager.LoadScreen("MainMenuScreen");

			    GameManaging.instance.StartGame();
				GameObject.Find("GameController").GetComponent<CounterScripting>().enabled = true;
				
				isTriger = false;
			}
		    	if(PlayerPrefs.GetInt("Mode") == 1)
			     {
				    _screenManager.LoadScreen("TournamentPlayerScreen");
				    GameManaging.instance.GenerateFootballTourna();
				    isTriger = false;
			   	    GameObject.Find("GameController").GetComponent<CounterScripting>().enabled = true;
			     }
		}
		
	}
}
