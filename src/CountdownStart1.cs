/*
 * One step of the kickoff countdown. On start it registers its screen as the one to return to
 * after a pause and plays the whistle. About 0.4 seconds later it loads the CountDownGO screen.
 */
using engine;
using engine.helpers;
using UnityEngine;



public class CountdownStart1 : GUIItemsManager
{
	private float startTime;
	private bool isTriger;

	private void Awake()
	{

	}
	
	private void Start()
	{
		Init();
		
		GameManaging.instance._ScreenBeforePause = this.gameObject.name;
		isTriger = true;
		startTime = Time.time;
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
		// isTriger is cleared after the load so the screen is requested only once.
		if(isTriger && Time.time - startTime > 0.4f)
		{
			
			
			_screenManager.LoadScreen("CountDownGO");
			
			
			isTriger = false;
		}
	}
}
