/*
 * Shows a loading background for a little over two seconds, then loads one of three menu screens
 * chosen by inspector flags. Awake always applies the iPhone 4 texture and scales. Start records
 * the start time, and Update polls it each frame until the switch happens once.
 */
using UnityEngine;

public class LoadingScreen : GUIItemsManager {

	public Texture2D _Iphone4Texture;
	public Texture2D _Iphone5Texture;
	public GUITexture _BGImage;
	private float startTime;
	private bool isTriger;
	public bool _IsBasketBallShootOut;
	public bool _IsFreeKickShootOut;
	public bool _IsBeatTheClock;

	void Awake()
	{

		if (_IsBasketBallShootOut || _IsFreeKickShootOut || _IsBeatTheClock)
		{
		}
		else
		{
		}

		SetSizeAccordingToIphoneGeneration(true);
	}

	void Start () 
	{
		Init();
		isTriger = true;
		startTime = Time.time;
	}

	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)	return;
	}
	

	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled
			&& _screenManager != null)
		{
		}
	}

	public override void OnEntryAnimationCompleted()
	{
	}
	
	void Update()
	{
		if (isTriger)
		{
			// The strict comparison means the load runs on the first frame after more than 2.0
			// seconds have passed.
			if (Time.time-startTime >2.0f)
			{
				// If several flags are set, the first in this order wins; with none set no screen
				// loads, yet the timer still stops.
				if (_IsBasketBallShootOut)
				{
					_screenManager.LoadScreen("MainMenu");
				}
				else if (_IsFreeKickShootOut)
				{
					_screenManager.LoadScreen("MainMenuScreen");
				}
				else if (_IsBeatTheClock)
				{
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				isTriger = false;
			}
		}
	}

	void SetSizeAccordingToIphoneGeneration(bool isIphone4)
	{
		if (isIphone4)
		{
			_BGImage.texture = _Iphone4Texture;
			// Equal start and end scales keep the image at a fixed 1.01 by 1.13 stretch throughout
			// both animations.
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2((1.01f),(1.13f));
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2((1.01f),(1.13f));
			
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2((1.01f),(1.13f));
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2((1.01f),(1.13f));
		}
		else
		{
			_BGImage.texture = _Iphone5Texture;
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2((1.01f),(1.05f));
			_BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2((1.01f),(1.05f));
			
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2((1.01f),(1.05f));
			_BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2((1.01f),(1.05f));
		}
	}
}
