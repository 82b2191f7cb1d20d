using System.Collections;
using UnityEngine;

/// <summary>
/// Shows one screen at a time out of _screens (prefabs, each named as its screen). LoadScreen lets
/// the current screen run its exit, then makes the named one; closeScreenManager lets it exit, then
/// removes the screen and this manager's own object.
/// </summary>
public class ScreenManager : MonoBehaviour {

	public GameObject[] _screens;
	public string defaultScreen;

	GameObject mScreenObject;
	GUIItemsManager mScreen;
	// The screen to make once the current one has left; the last LoadScreen call sets it.
	string mNextScreen;
	bool mSwitching;
	bool mClosing;

	void Start()
	{
		// A screen asked for (or a close) before Start goes first.
		if(mClosing || mScreenObject != null || mNextScreen != null)
			return;
		if(!string.IsNullOrEmpty(defaultScreen))
		{
			LoadScreen(defaultScreen);
		}
		else if(_screens != null && _screens.Length > 0 && _screens[0] != null)
		{
			LoadScreen(_screens[0].name);
		}
	}

	public void LoadScreen(string name)
	{
		if(mClosing)
			return;
		if(FindScreen(name) == null)
		{
			Debug.Log("ScreenManager " + this.name + ": no screen named " + name);
			return;
		}
		mNextScreen = name;
		LeaveScreen();
	}

	public void closeScreenManager()
	{
		if(mClosing)
			return;
		mClosing = true;
		mNextScreen = null;
		LeaveScreen();
	}

	void LeaveScreen()
	{
		// The exit starts at once, even during the entry animation.
		if(mScreen != null)
			mScreen.BeginExit();
		if(!mSwitching)
		{
			mSwitching = true;
			StartCoroutine(SwitchScreens());
		}
	}

	IEnumerator SwitchScreens()
	{
		// Every LoadScreen call of this frame is in by its end, so the last one wins.
		yield return new WaitForEndOfFrame();
		while(mScreen != null && !mScreen.IsExitComplete)
		{
			yield return null;
		}
		if(mScreenObject != null)
		{
			mScreenObject.SetActive(false);
			Destroy(mScreenObject);
		}
		mScreenObject = null;
		mScreen = null;
		mSwitching = false;
		if(mClosing)
		{
			Destroy(gameObject);
			yield break;
		}
		string name = mNextScreen;
		mNextScreen = null;
		if(name != null)
			MakeScreen(name);
	}

	void MakeScreen(string name)
	{
		GameObject prefab = FindScreen(name);
		if(prefab == null)
			return;
		GameObject screen = Instantiate(prefab) as GameObject;
		// Callers compare the screen's name with screen names, so no "(Clone)".
		screen.name = name;
		screen.transform.parent = transform;
		GUIItemsManager manager = screen.GetComponent<GUIItemsManager>();
		if(manager == null)
		{
			GUIItemsManager[] managers = screen.GetComponentsInChildren<GUIItemsManager>(true);
			if(managers.Length > 0)
				manager = managers[0];
		}
		if(manager != null)
			manager._screenManager = this;
		mScreenObject = screen;
		mScreen = manager;
		if(!screen.activeSelf)
			screen.SetActive(true);
	}

	GameObject FindScreen(string name)
	{
		if(_screens == null || name == null)
			return null;
		for(int i = 0; i < _screens.Length; i++)
		{
			if(_screens[i] != null && _screens[i].name == name)
				return _screens[i];
		}
		return null;
	}
}
