/*
 * Drives a country selection menu. On start it spawns a separate scroll object with its own
 * ScreenManager and, unless the FirstTimeCall preference is zero, shows the saved country's name
 * image. Back input returns to the main menu and closes the scroll's manager as well.
 */
using UnityEngine;

public class CountrySelection : GUIItemsManager {
	int currentCo;
	public GameObject _scroll;
	ScreenManager _scrollScreenManager;
	public GUITexture _countryname;
	public Texture2D[] _CountryImage;
	public Texture2D[] _image;
	public GUITexture[] _fil;
	
	void Start () 
	{
	
		Init();
		GameObject scroll = Instantiate(_scroll) as GameObject;
		_scrollScreenManager = scroll.GetComponent<ScreenManager>();
		if (PlayerPrefs.GetInt("FirstTimeCall") == 0)
		{
		}
		else
		{
			// SelectedCountry indexes _CountryImage directly, so a stored value outside the array
			// bounds throws here.
			ChangeCountryName(PlayerPrefs.GetInt("SelectedCountry"));
		}
		

	}

	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(item.name == "BackButton")
			{
				_screenManager.LoadScreen("NewMainMenuScreen11");
				// The scroll was instantiated apart from this screen, so its manager is closed
				// along with the screen change.
				_scrollScreenManager.closeScreenManager();
			}
		}
	}
	
	public override void OnBackButton()
	{
			_screenManager.LoadScreen("NewMainMenuScreen11");
			_scrollScreenManager.closeScreenManager();
	}
	
	public override void OnEntryAnimationCompleted()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty, null);


	}

	public void ChangeCountryName(int i)
	{
		_countryname.texture = _CountryImage[i];
		
	}
	
	
	public void Changefil(int selected)
	{
		switch (selected)
		{
			// Selection 0 keeps the images in order and 1 swaps them; other values leave both
			// textures unchanged.
			case 0 :
				_fil[0].texture = _image[0];
				_fil[1].texture = _image[1];
				break;
			case 1:
				_fil[0].texture = _image[1];
				_fil[1].texture = _image[0];
				break;
		}
	}
}
