/*
 * Countdown step that records itself as the screen to resume after a pause, plays the whistle, and
 * loads CountDown2 after 0.4 seconds.
 */
using engine;
using engine.helpers;
using UnityEngine;


public class CountdownStart3 : GUIItemsManager
{
	private float startTime;
	private bool isTriger;

	private void Awake()
	{
	}
	
	private void Start()
	{
		Init();
		isTriger = true;
		startTime = Time.time;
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
			
		}
	}
	
	public override void OnEntryAnimationCompleted()
	{
		
	}
	
	void Update()
	{
		// The delay is measured from startTime set in Start, and the flag stops repeat loads.
		if(isTriger  && Time.time -startTime > 0.4f )
		{
			_screenManager.LoadScreen("CountDown2");
			
		    isTriger = false;
		}
	}
}
