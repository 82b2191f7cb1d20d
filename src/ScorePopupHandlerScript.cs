/// <summary>
/// Score popup that closes its screen manager after each animation. On exit, unless _ch is set, it
/// writes the current game score into ScoreText and starts that label's scaling animation.
/// </summary>
public class ScorePopupHandlerScript : GUIItemsManager 
{
	public bool _ch;
	void Start () 
	{
	Init();	
	}
	
	public override void    OnEntryAnimationCompleted ()
	{
		_screenManager.closeScreenManager();
	}
	public override void  OnExitAnimationCompleted ()
	{
		
		
		_screenManager.closeScreenManager();
		if(UnityEngine.GameObject.Find("ScoreText")!=null && _ch==false  
		&& UnityEngine.GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>()!=null)
		{
			UnityEngine.GameObject.Find("ScoreText").guiText.text =GameManaging.instance._gameScore.ToString(); 
			UnityEngine.GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
	}

	void Update () 
	{
		
	}
}
