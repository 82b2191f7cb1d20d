/*
 * Animates the object each frame according to _currentMomentstate: moving back and forth between
 * two points, pulsing scale between _minScale and its starting scale, or a small vertical wobble
 * whose direction flips every 0.2 s. Start captures the points, scales and starting position, so
 * changing them afterwards only affects the ones read live.
 */
using UnityEngine;

public class TargetMomentScript : MonoBehaviour {
	
	public enum eMomentState
	{
		Nomoment =0,
		HorizontalMoment =1,
		VerticalMoment =2,
		ScaleObject=3,
		Srinking =4
		
	}
	
	public eMomentState _currentMomentstate;
	
	public Vector3 _movingIntialPoint;
	public Vector3 _movingEndingPoint;
	public float _speed;
	Vector3 mtarget;
	Vector3 mStartPoint;
	
	public Vector3 _minScale;
	public Vector3 _maxScale;
	Vector3 mcurrentScale;
	public bool _right;
	public bool _up;
	float x;
	float y;
	float mtargetY;
	float mtargetx;
	float mtime;
	int multipliyer;
	int factor=1;
	// Use this for initialization
	void Start () {
		
		mtarget=_movingEndingPoint;
		mStartPoint=_movingIntialPoint;
		
		// The starting scale replaces any _maxScale set in the Inspector, and the pulse begins by
		// shrinking.
		_maxScale=this.transform.localScale;
		mcurrentScale=_minScale;
		
		x=this.transform.position.x;
		y=this.transform.position.y;
		mtargetY=y+0.05f;
		mtargetx=x+0.1f;
		mtime=Time.time;
		multipliyer=1;
	}
	
	// Update is called once per frame
	void Update () {
	
	switch(_currentMomentstate)
	{
	case eMomentState.HorizontalMoment:
		
		// Once within 0.01 of the target, the target swaps ends; the vertical case runs the same
		// code, so the direction comes only from the two points.
		this.transform.position=Vector3.MoveTowards(transform.position,mtarget,_speed*Time.deltaTime);
		if(Vector3.Distance(transform.position,mtarget)<0.01f)
		{
				if(mtarget==_movingEndingPoint)
				{
					mtarget=mStartPoint;
					
				}
			
				else
				{
					mtarget=_movingEndingPoint;
				}
		
		}
	break;
	
	case eMomentState.VerticalMoment:
		
		this.transform.position=Vector3.MoveTowards(transform.position,mtarget,_speed*Time.deltaTime);
		if(Vector3.Distance(transform.position,mtarget)<0.01f)
		{
				if(mtarget==_movingEndingPoint)
				{
					mtarget=mStartPoint;
				}
			
				else
				{
					mtarget=_movingEndingPoint;
				}
		
		}
	break;
	
	case eMomentState.ScaleObject:
		
		// Scale moves toward the current goal, and the goal switches by testing only the x
		// component.
		this.transform.localScale=Vector3.MoveTowards(transform.localScale,mcurrentScale,_speed*Time.deltaTime);
		
		// With _minScale (0.5, 0.5, 0.5) and a starting scale of 1, the object shrinks until x
		// reaches 0.5, then grows back to 1.
		if(this.transform.localScale.x<=mcurrentScale.x && mcurrentScale==_minScale)
		{
				mcurrentScale=_maxScale;
		}
		
		else if(this.transform.localScale.x>=mcurrentScale.x && mcurrentScale==_maxScale)
		{
				mcurrentScale=_minScale;
		}
		
		
	break;
	
	case eMomentState.Srinking:
		// y moves at most 0.002 per frame, not per second, toward mtargetY or its negative;
		// starting at y = 2 the goals alternate between 2.05 and -2.05.
		this.transform.position=new Vector3(this.transform.position.x,Mathf.MoveTowards(this.transform.position.y,mtargetY*multipliyer,0.002f),this.transform.position.z);
		// Every 0.2 s the sign flips, so the object reverses long before it reaches either goal.
		if(Time.time- mtime>0.2f)
		{
			if(multipliyer==1)
			{
				multipliyer=-1;
			}
			
			else
			{
				multipliyer=1;
			}
			
			 mtime=Time.time;
		}
	
	break;
	
	
	
	case eMomentState.Nomoment:
		
	break;
	}
	}
}
