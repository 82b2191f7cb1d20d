public class HitPOintScript: UnityEngine.MonoBehaviour 
{

	public GUIItemText _image;
	public MenuItemEntryAnim _entery;
	public MenuItemExitAnim _exit;
	// Use this for initialization
	void Start () 
	{
		// The popup starts at the last target hit point, and both animations end there too, so it
		// stays over the hit.
		_image.transform.position=GameManaging.instance._TargetHItPoint;
		_entery._EndPos=GameManaging.instance._TargetHItPoint;
		_exit._EndPos=GameManaging.instance._TargetHItPoint;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
