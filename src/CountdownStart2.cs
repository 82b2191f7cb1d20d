/*
 * Countdown step that registers itself for pause, plays the whistle, and loads the CountDown1
 * screen once 0.4 seconds have passed since Start.
 */
using engine;
using engine.helpers;
using UnityEngine;


public class CountdownStart2 : GUIItemsManager
{
	private float startTime;
	private bool isTriger;

	private void Awake()
	{
	}
	
	private void Start()
	{
		isTriger = true;
		startTime = Time.time;
		Init();
		
		GameManaging.instance._ScreenBeforePause = this.gameObject.name;
		SoundManager1.Instance.PlaySFX("Go-mach start whistle");
		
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
			if (item.name == "PlayBG")
			{
				
			}
			
		}
	}
	
	public override void OnEntryAnimationCompleted()
	{
		
	}

	void Update()
	{
		// Time.time is in seconds, so the delay does not depend on frame rate. Clearing the flag
		// afterward keeps the load to a single call.
		if(isTriger  && Time.time -startTime > 0.4f )
		{


			_screenManager.LoadScreen("CountDown1");

			
			
			isTriger = false;
		}
	}
}
