using UnityEngine;

/// <summary>
/// Short popup that closes itself about one second after it starts, or sooner through Back.
/// </summary>
public class SelectionPopUp : GUIItemsManager
{
	float mtime;
	bool _closeRequested;
	void Start ()
	{
		Init();
		mtime = Time.time;
	}
	void Update ()
	{
	
		if(Time.time - mtime > 1f && !_closeRequested)
		{
			_screenManager.closeScreenManager();
			
			// _closeRequested stops the close from being requested every frame after the first second.
			_closeRequested = true;
		}

	}
	public  override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				if(item.name == "Back")
				{
					_screenManager.closeScreenManager();
				}
			
			}
		}
	}
}
