using UnityEngine;
public class PopUpItemManager :GUIItemsManager {
	// Use this for initialization
	void Start () {
		Init();
	}
	/// <summary>
	/// Closes the screen manager once the popup's entry animation completes.
	/// </summary>
	public override void  OnEntryAnimationCompleted ()
	{
	
		_screenManager.closeScreenManager();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
