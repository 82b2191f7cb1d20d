/// <summary>
/// Bonus target that grows in width and height from zero to _scaleValue at _timeFactor per second.
/// While growing, it moves by the shared movement mode. Horizontal mode sweeps between x of about
/// ±3.3 at 1 unit per second, and zigzag mode walks between randomly picked waypoints.
/// </summary>
public class ZoomingObjectScript: UnityEngine.MonoBehaviour 
{
	public static ZoomingObjectScript  instance;
	UnityEngine.Vector3	transformPos;
	public float _scaleValue;
	public float _timeFactor;
	bool movingRight=true;
	bool isScalling=true;
	bool isbonoustarget =true;
	UnityEngine.Vector3 currentAIPos;
	void Start () 
	{
		// The static instance is set in Start, not Awake, so it stays unset until this object's
		// first Start runs.
		instance =this;
		UnityEngine.Vector3 scale =transform.localScale;
		scale.x=0;
		scale.y=0;
		transform.localScale =scale;
	}
	// Update is called once per frame
	void Update () 
	{


			switch(GameManaging.instance.ebonousTargetmove)
			{
				case BonousTargetmovemnt.horizontal:
				if(movingRight)
					{
						transformPos=transform.position;
						transformPos.x=transform.position.x+UnityEngine.Time.deltaTime*1;
						transform.position=transformPos;
					}
				else
					{
						transformPos=transform.position;
						transformPos.x=transform.position.x-UnityEngine.Time.deltaTime*1;
						transform.position=transformPos;
					}
				// Bounds are tested after the move, so x can pass 3.3 by one frame's step before
				// the direction flips.
				if(transformPos.x >3.3)
				{
					movingRight=false;
				}
				if(transformPos.x < -3.3)
				{
					movingRight=true;
				}
				break;
				
				case BonousTargetmovemnt.zigzag:
					// currentAIPos starts as the zero vector, so the first leg heads to the origin
					// before a waypoint is drawn.
					transform.position = UnityEngine.Vector3.MoveTowards(transform.position, currentAIPos, 1.1f * UnityEngine.Time.deltaTime);
					if(transform.position==currentAIPos)
					{
						currentAIPos = newAipos();
					}
				break;
				
				default :
				break;
			}
		 
		
		if(isScalling)
		{
			UnityEngine.Vector3 scale =transform.localScale;
			scale.x+=UnityEngine.Time.deltaTime*_timeFactor;
			scale.y+=UnityEngine.Time.deltaTime*_timeFactor;
			transform.localScale =scale;
			// Only x is tested, but y grows by the same amount, so both stop together, possibly a
			// little past _scaleValue.
			if(transform.localScale.x >=(_scaleValue))
			{
				isScalling=false;
			}
		}
}


	UnityEngine.Vector3 newAipos()
	{
		// The int overload of Random.Range excludes its maximum, so only waypoints 0 to 4 are
		// picked, and _WavePoints needs at least 5 entries.
		return GameManaging.instance._WavePoints[UnityEngine.Random.Range(0,5)].position;		
	}
}
