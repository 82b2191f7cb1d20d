/*
 * Updates a GUIText according to its object's name. The time display shows CounterScripting's
 * remaining time and turns red under ten seconds, with a sound and a scale animation each second.
 * It also swaps the dial texture in _timecir. The other names show the time bonus, the multiplier
 * or the score from GameManaging.
 */
using UnityEngine;

public class CounterTextScript : MonoBehaviour 
{
	
	private bool _warningStarted;
	
	private float _lastTickTime;
	
	public GameplayScrManaging _mscript;
	public GUITexture _timecir;
	
	/// <summary>
	/// Indices 1, 2 and 3 are used for normal, warning and out-of-time dials, so the array needs at
	/// least four entries.
	/// </summary>
	public Texture2D[] _timec;
	void Start () 
	{
	}
	
	void Update () 
	{
		// Everything in this block runs only for the object named TimeLeftText.
		if(transform.name=="TimeLeftText")
		{
			if(CounterScripting.instance._time<=0)
			{
				_timecir.texture=_timec[3];
			}
			if(CounterScripting.instance._time<10)
			{
				
				gameObject.guiText.color=Color.red;
				// _warningStarted starts the once-per-second cycle only on entering the last 10
				// seconds; the else branch resets it.
				if(!_warningStarted)
				{
					_lastTickTime=Time.time;
					_warningStarted=true;
					if(_timecir!=null)
                    _timecir.texture=_timec[2];
				}
				if(_warningStarted)
				{
					// One tick per second: e.g. entering the warning at 12.0 s game time ticks
					// near 13.0, 14.0 and so on.
					if(Time.time-_lastTickTime>=1)
					{
						// No tick or animation once the time reaches zero.
						if(CounterScripting.instance._time>0)
						{
						SoundManager1.Instance.PlaySFX("Timer");
						transform.GetComponent<ScoreScallingScript>().BeginAnimation();	
						_lastTickTime=Time.time;
						}
					}
				}
				
			}
			else
			{
				if(_timecir!=null)
				{
					// A non-white color means the display just left the warning state, so the
					// normal dial is restored once rather than every frame.
					if(gameObject.guiText.color!=Color.white)
                    _timecir.texture=_timec[1];
				}
				gameObject.guiText.color=Color.white;
				_warningStarted=false;
			}
			
			
			if((CounterScripting.instance!=null)&& !(GameManaging.instance._timeStop ))
			{	
				gameObject.guiText.text=CounterScripting.instance.mftimeleft;
				if(_mscript!=null)
				{
					// Runs every frame while a gameplay screen manager is assigned, lowering the
					// shared counter by one each time.
					GameManaging.instance._timeCounter=GameManaging.instance._timeCounter-1;
				}
			}
				
			}
			if(transform.name == "TimePopUP")
			{
				// A bonus of 5 shows as "+:05".
				gameObject.guiText.text="+:0"+GameManaging.instance._currentTimeAdd.ToString();
					}
			else if(transform.name == "ScoreText")
			{
			}
			else if(transform.name == "MultiplierText")
			{
				// A zero streak is shown as X1 so the multiplier never reads X0.
				if(GameManaging.instance._goalContinuty==0)
				{
						gameObject.guiText.text="X1";
				}else
				{
					
					gameObject.guiText.text="X"+GameManaging.instance._goalContinuty.ToString();
					
				}
			}else if(transform.name == "ScorePopUP")
			{
				if(GameManaging.instance._goalContinuty>=1)
				{
					gameObject.guiText.text="+ "+GameManaging.instance._currentScore.ToString();
					
				}else
				{
					
					gameObject.guiText.text="+ "+GameManaging.instance._currentScore.ToString();
				}
			}
			else if(transform.name == "multplrPopUP")
			{
				gameObject.guiText.text=GameManaging.instance._goalContinuty.ToString();
			}else if(transform.name == "Plus")
			{
			}
		
		
	}
}
