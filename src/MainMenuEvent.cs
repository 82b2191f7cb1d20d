/*
 * Drives the main menu. On start it restores several things from PlayerPrefs: the saved country
 * index and its group number, the audio on/off state and the remove-ads button state. It also
 * sends the external interface its initialise and ad requests. Button presses reach
 * OnSelectedEvent, which launches tournament or time-attack play, toggles audio, opens platform
 * screens, starts a purchase, or steps the country index left and right, saving each change. A
 * purchase result comes back through InAppPurchase, and Update pulses the _nation scale while
 * mglowing is set by the tournament sub-screen path.
 */
using UnityEngine;

public class MainMenuEvent : GUIItemsManager {
	
	public string[] _groupATeam;
	public string[] _groupBTeam;
	public string[] _groupCTeam;
	public string[] _groupDTeam;
	public string[] _groupETeam;
	public string[] _groupFTeam;
	public string[] _groupGTeam;
	public string[] _groupHTeam;
	/// <summary>
	/// Country names shown for the index in Counter; its length bounds the arrow buttons.
	/// </summary>
	public string[] _TotalCountry;
	/// <summary>
	/// Index of the selected country, saved as SelectedCountry; each run of four consecutive
	/// indices forms one group.
	/// </summary>
	public int  Counter;
	public GUIText _currentCountry;
	public GUIText _group;
	/// <summary>
	/// Group number 1 to 8 derived from Counter, used to index _loadScreen.
	/// </summary>
	public int _groupSelection;
	public string[] _loadScreen;
	public AudioSource _clip;
	GameObject  mmainCamera;
	/// <summary>
	/// Four audio button textures: 0 and 1 for the on state, 2 and 3 for the muted state.
	/// </summary>
	public Texture2D[] _audioImage;
	public GUIItemButton _audioButton;
	public GameObject  _subScreenManager;
	public GameObject _sub;
	public GUIItemButton _removeAdd;
	public Transform _nation;
	/// <summary>
	/// True while the _nation scale pulse in Update runs.
	/// </summary>
	bool  mglowing;
	public Vector2 _intialPoint;
	public Vector2 _endingPoint;
	/// <summary>
	/// Scale target the pulse is currently moving towards.
	/// </summary>
	Vector2 mcurrentPoint;
	public GUIItemButton _AchivmentCustom;
	public GUIItemButton _GameCenterCustom;
	public GUIItemButton _RemoveAdsCustom;

	void Start () {
		Init();
		// Initialize is sent before the background-ads flag and the banner hide request that
		// follow.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize,string.Empty,null);
		
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty,null);
		
		
		mcurrentPoint = _endingPoint;
		PlayerPrefs.SetInt("ToStates",0);
		 // Group from index: 0-3 gives 1, 4-7 gives 2, and so on up to 28-31 giving 8; for example
		 // Counter 13 gives 4. An index of 32 or more matches no range and leaves _groupSelection
		 // as it was.
		 Counter = PlayerPrefs.GetInt("SelectedCountry");
		if(Counter<4)
			{
				_groupSelection = 1;
			}
		if(Counter>=4  && Counter<8)
			{
				_groupSelection = 2;
			}
		if(Counter>=8  && Counter<12)
			{
				_groupSelection = 3;
			}
		if(Counter>=12  && Counter<16)
			{
				_groupSelection = 4;
			}
		if(Counter>=16  && Counter<20)
			{
				_groupSelection = 5;
			}
		if(Counter>=20  && Counter<24)
			{
				_groupSelection = 6;
			}
		if(Counter>=24  && Counter<28)
			{
				_groupSelection = 7;
			}
		if(Counter>=28  && Counter<32)
			{
				_groupSelection = 8;
			}
		
		// The camera's AudioSource is muted and unmuted together with AudioListener.volume, both
		// here and in the Sound button handler.
		mmainCamera =GameObject.Find("Main Camera");
		
	// Audio preference 0 means sound on and 1 means muted; any other value matches neither branch
	// and leaves the listener and button as they are.
	if(	PlayerPrefs.GetInt("Audio") == 0)
		{
			AudioListener.volume = 1f;
			_audioButton.guiTexture.texture = _audioImage[0];
			_audioButton._texNormalState = _audioImage[0];
			_audioButton._texSelectedState = _audioImage[1];
			mmainCamera.audio.volume =1;
			
		}		
	if(	PlayerPrefs.GetInt("Audio") == 1)
		{
			AudioListener.volume = 0f;
			_audioButton.guiTexture.texture = _audioImage[2];
			_audioButton._texNormalState = _audioImage[2];
			_audioButton._texSelectedState = _audioImage[3];
			mmainCamera.audio.volume =0;
		}
	// The remove-ads purchase is saved as Removeaddsave, so the button stays disabled on later
	// visits.
	if(PlayerPrefs.GetInt("Removeaddsave") == 1)
		{
			_removeAdd.setDisabled(true);	
		}
		// mCustom runs 0.2 seconds after Start and reads BuildType at that time.
		Invoke("mCustom",0.2f);
	}// start
	void mCustom()
	{
		// Custom builds hide all three platform buttons; Premium and Full hide only the remove-ads
		// button; any other build type shows all three.
		if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom)
		{
			_AchivmentCustom.gameObject.SetActive(false);
			_GameCenterCustom.gameObject.SetActive(false);
			_RemoveAdsCustom.gameObject.SetActive(false);
		}
		else if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Premium)
		{
			_RemoveAdsCustom.gameObject.SetActive(false);
		}
		else if(ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Full)
		{
			_RemoveAdsCustom.gameObject.SetActive(false);
		}
	}
	void Update ()
	{
		if(mglowing)
		{
			// Moves the x and y scale towards mcurrentPoint at 0.08 units per second, keeping z;
			// within 0.001 of the target, the target swaps between _intialPoint and _endingPoint.
			_nation.transform.localScale = Vector3.MoveTowards(_nation.transform.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,_nation.transform.localScale.z),0.08f * Time.deltaTime);
			
			if(Vector3.Distance( _nation.transform.localScale,new Vector3(mcurrentPoint.x,mcurrentPoint.y,_nation.transform.localScale.z)) < 0.001f)
			{
				
				// The swap compares only x, so the two points need different x values for the
				// pulse to alternate.
				if(mcurrentPoint.x  == _endingPoint.x)
				{
					mcurrentPoint = _intialPoint;
				}
				else
				{
					mcurrentPoint = _endingPoint;
				}

			}

		}

		// Button input is polled every frame whether or not the pulse runs.
		checkUserButtonInput();
	}

	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		Debug.Log(item.name+"here"); 
		// Returns early when not settled; otherwise it only logs the item name.
		if(meState != eGUI_ITEMS_MANAGER_STATE.Settled)return;
		
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		Debug.Log("Btn Name : "+item.name+"___"+name);
		// Buttons act only once the manager has settled and a screen manager exists.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				
				if(item.name =="Removeadd")
				{
					mglowing = false;
					// The result arrives later in InAppPurchase with request id 1.
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable,"1",InAppPurchase);
				}
				if(item.name =="Achivement")
				{
					mglowing = false;
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement,string.Empty,null);
				}
				if(item.name =="GameCenter")
				{
					mglowing = false;
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty,null);
				}
				// Buttons tested with _sub == null are ignored until the instantiated sub-screen
				// reference is null again.
				if(item.name == "CountrySelectionButton" &&  _sub == null )
				{
					mglowing = false;
					_screenManager.LoadScreen("countrySelection");
				}
				if(item.name == "Sound"  &&  _sub == null )
				{
					mglowing = false;
					// Any stored value other than 0 is treated as muted, so the toggle switches it
					// to 0.
					if(PlayerPrefs.GetInt("Audio") == 0)
					{
						PlayerPrefs.SetInt("Audio",1);
						AudioListener.volume = 0f;
						mmainCamera.audio.volume =0;
						_audioButton.guiTexture.texture = _audioImage[2];
						_audioButton._texNormalState = _audioImage[2];
						_audioButton._texSelectedState = _audioImage[3];
						
						
					}
					else
					{
						PlayerPrefs.SetInt("Audio",0);
						AudioListener.volume = 1f;
						mmainCamera.audio.volume =1;
						_audioButton.guiTexture.texture = _audioImage[0];
						_audioButton._texNormalState = _audioImage[0];
						_audioButton._texSelectedState = _audioImage[1];
					}
					
				}
				else if( item.name == "TournamentMode" &&  _sub == null )
				{
					
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads,string.Empty,null);
					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
					
					// The arrow buttons set FirstTimeCall to 1. After a country is picked, this
					// branch loads the group screen _loadScreen[_groupSelection], which needs
					// entries up to index 8. Before that, the sub-screen prefab is instantiated
					// and the _nation pulse starts.
					if(PlayerPrefs.GetInt("FirstTimeCall") == 1)
					{
						PlayerPrefs.SetInt("Mode",1);
						PlayerPrefs.SetInt("CashPlay",1);
						_screenManager.LoadScreen(_loadScreen[_groupSelection]);
					}
					else
					{
						_sub = Instantiate(_subScreenManager) as GameObject;
						mglowing = true;
					}
					
					
				}
				else if(item.name == "TimeAttacked"  &&  _sub == null )
				{
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads,string.Empty,null);
					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
					mglowing = false;
					PlayerPrefs.SetInt("Mode",2);
					PlayerPrefs.SetInt("CashPlay",1);
					_screenManager.LoadScreen("LoadingScreen1");
				}
				else if(item.name == "TimeAttackedCashPlayed"  &&  _sub == null )
				{
					mglowing = false;
					PlayerPrefs.SetInt("Mode",2);
					PlayerPrefs.SetInt("CashPlay",2);
					Debug.Log("Print="+PlayerPrefs.GetInt("CashPlay"));
				}
				
				// Counter stays within _TotalCountry: the arrows do nothing at either end.
				if(item.name == "RIGHTBUTTON1111111" && Counter < _TotalCountry.Length - 1) 
				{
					Counter= Counter + 1;
					// Saving the index also sets FirstTimeCall, which changes what TournamentMode
					// does.
					PlayerPrefs.SetInt("SelectedCountry",Counter);//plyer prefs save
					PlayerPrefs.SetInt("FirstTimeCall",1);
					_currentCountry.text = _TotalCountry[Counter];
					
					
					// Group label and number follow the same four-per-group mapping as Start; for
					// example stepping from 7 to 8 switches to Group C and 3.
					if(Counter<4)
					{
						_group.text = "Group A";
					}
					
					if(Counter<4)
					{
						_group.text = "Group A";
						_groupSelection = 1;
					}
					if(Counter>=4  && Counter<8)
					{
						_group.text = "Group B";
						_groupSelection = 2;
					}
					if(Counter>=8  && Counter<12)
					{
						_group.text = "Group C";
						_groupSelection = 3;
					}
					if(Counter>=12  && Counter<16)
					{
						_group.text = "Group D";
						_groupSelection = 4;
					}
					if(Counter>=16  && Counter<20)
					{
						_group.text = "Group E";
						_groupSelection = 5;
					}
					if(Counter>=20  && Counter<24)
					{
						_group.text = "Group F";
						_groupSelection = 6;
					}
					if(Counter>=24  && Counter<28)
					{
						_group.text = "Group G";
						_groupSelection = 7;
					}
					if(Counter>=28  && Counter<32)
					{
						_group.text = "Group H";
						_groupSelection = 8;
					}
					
				}
				else if(item.name == "LEFTBUUTON22222222" && Counter > 0) 
				{
					// Mirrors the right arrow: steps down one, stopping at 0, and updates the same
					// prefs and labels.
					Counter = Counter -1;
					PlayerPrefs.SetInt("SelectedCountry",Counter);// player prefs save
					PlayerPrefs.SetInt("FirstTimeCall",1);
					_currentCountry.text = _TotalCountry[Counter];

					if(Counter<4)
					{
						_group.text = "Group A";
					}

					
					if(Counter<4)
					{
						_group.text = "Group A";
						_groupSelection = 1;
					}
					if(Counter>=4  && Counter<8)
					{
						_group.text = "Group B";
						_groupSelection = 2;
					}
					if(Counter>=8  && Counter<12)
					{
						_group.text = "Group C";
						_groupSelection = 3;
					}
					if(Counter>=12  && Counter<16)
					{
						_group.text = "Group D";
						_groupSelection = 4;
					}
					if(Counter>=16  && Counter<20)
					{
						_group.text = "Group E";
						_groupSelection = 5;
					}
					if(Counter>=20  && Counter<24)
					{
						_group.text = "Group F";
						_groupSelection = 6;
					}
					if(Counter>=24  && Counter<28)
					{
						_group.text = "Group G";
						_groupSelection = 7;
					}
					if(Counter>=28  && Counter<32)
					{
						_group.text = "Group H";
						_groupSelection = 8;
					}
					
				}
				
			}
		}	
		
	}

	/// <summary>
	/// Callback for purchase requests. Only a successful non-consumable request with id 1 changes
	/// state, and the status is compared with the exact string true.
	/// </summary>
	void InAppPurchase(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus)
	{
		switch(reqType)
		{
			// Consumable results have no effect beyond a log line for id 2.
			case eEXTERNAL_REQ_TYPE.InAppConsumable:
				if(receivedStatus == "true")
				{
					switch(requestedId)
					{
						case "1":
						{
							break;		
						}
						case "2":
						{
							Debug.Log("InAppConsumable: Request 2 completed");
							break;		
						}
						case "3":
						{
							break;		
						}
					}
				}
			break;
		
			case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
				if(receivedStatus == "true")
				{
					switch(requestedId)
					{
						case "1":
						{
							// Saved first so that Start disables the button on later launches too.
							PlayerPrefs.SetInt("Removeaddsave",1);						
							DisableAddButton();
							break;		
						}
					}
				}
			break;
		}
			
	}
	void DisableAddButton()
	{
		_removeAdd.setDisabled(true);
	}

	public override void OnBackButton()
	{
		// The back button asks the external interface to quit the application.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
	}
	public override void OnEntryAnimationCompleted ()
	{
	}
}
