/*
 * Picks a random aim point for a shot at goal and records a difficulty level that the angle
 * methods later read. Target takes one of four branches: two depend on
 * GameManaging.instance.PlayerHItGoal and the "ToStates" PlayerPrefs value, the others on where
 * the ball sits along x relative to the goalkeeper. Each branch picks a point group, then a random
 * Transform in it, and sets PointLevel. The angle methods map that level to a random range, so
 * Target must run first.
 */
using UnityEngine;

public class TargetSelection : MonoBehaviour 
{
	public Transform[] _insideDown;
	public Transform[] _insideMid;
	public Transform[] _insideTop;
	public Transform[] _OutsideDownLeft;
	public Transform[] _OutsideDownRight;
	public Transform[] _outsideMidLeft;
	public Transform[] _outsideMidRight;
	public Transform[] _outsideTopLeft;
	public Transform[] _outsideTopRight;
	public Transform[] _outsideTopMid;
	public float[] _topAngle;
	public float[] _downAngle;
	public Transform _goalkeeper;
	public static TargetSelection instance;
	/// <summary>
	/// Target sets this to 0, 1 or 2; any other value sends the angle methods to their default
	/// range.
	/// </summary>
	public int PointLevel;

	void Start()
	{

		// Static handle for other scripts; it is null until Start runs.
		instance=this;
	}
	
	
	void Update()
	{
	}

	public Transform Target(Transform _ball)
	{
		// Zero or more means the ball's x is at or above the keeper's, which picks the third
		// branch when neither PlayerHItGoal branch applies.
		float ballGoalkeeper = _ball.transform.position.x - _goalkeeper.transform.position.x;
		if (GameManaging.instance.PlayerHItGoal == true 
		    && PlayerPrefs.GetInt("ToStates")== 1) 
		{
			// Integer Random.Range excludes its upper bound, so this yields 0 to 3 and the default
			// handles 3.
			switch(Random.Range(0, 4))
			{
			case 0:
				// Each group array needs at least one element for the picked index to exist.
				int _idA=Random.Range(0,_OutsideDownRight.Length);
				this.PointLevel=0;
				return _OutsideDownRight[_idA];				
			case 1:
				int _idB=Random.Range(0,_outsideMidRight.Length);
				this.PointLevel=1;
				return _outsideMidRight[_idB];
			case 2:
				int _idC=Random.Range(0,_outsideTopRight.Length);
				this.PointLevel=2;
				return _outsideTopRight[_idC];
			default:
				int _idD=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idD];
			}
		}
		else if (GameManaging.instance.PlayerHItGoal == true 
		    && PlayerPrefs.GetInt("ToStates")== 0) 
		{
			// With ToStates at 0, three of the four draws aim inside the goal.
			switch(Random.Range(0, 4))
			{
			case 0:
				int _idA=Random.Range(0,_insideDown.Length);
				this.PointLevel=0;
				return _insideDown[_idA];	
		
			case 1:
				int _idB=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idB];
			case 2:
				int _idC=Random.Range(0,_insideTop.Length);
				this.PointLevel=2;
				return _insideTop[_idC];
			case 3:
				int _idD=Random.Range(0,_OutsideDownLeft.Length);
				this.PointLevel=0;
				return _OutsideDownLeft[_idD];	
			default:
				int _idE=Random.Range(0,_OutsideDownRight.Length);
				this.PointLevel=0;
				return _OutsideDownRight[_idE];	
			}
		}

		
		else if (ballGoalkeeper >=0)		
		{
			// Draws 2 and 3 both land on _insideMid, so it is chosen half the time here.
			switch(Random.Range(0, 4))
			{
			case 0:
				int _idA=Random.Range(0,_OutsideDownRight.Length);
				this.PointLevel=0;
				return _OutsideDownRight[_idA];	
			case 1:
				int _idB=Random.Range(0,_outsideMidRight.Length);
				this.PointLevel=1;
				return _outsideMidRight[_idB];
			case 2:
				int _idC=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idC];
			default:
				int _idD=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idD];
			}
		}
		else
		{
			// The ball is left of the keeper: _insideMid again takes half the draws, and the rest
			// go to left-side groups.
			switch(Random.Range(0, 4))
			{
			case 0:
				int _idA=Random.Range(0,_OutsideDownLeft.Length);
				this.PointLevel=0;
				return _OutsideDownLeft[_idA];	
			case 1:
				int _idB=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idB];
			case 2:
				int _idC=Random.Range(0,_insideMid.Length);
				this.PointLevel=1;
				return _insideMid[_idC];			
			default:
				int _idD=Random.Range(0,_outsideTopLeft.Length);
				this.PointLevel=2;
				return _outsideTopLeft[_idD];
			}
		}
	}

	public float SetAngle()
	{
		// Float Random.Range includes both bounds, so level 1 gives any angle from 10 to 14.
		switch(this.PointLevel)
		{
		case 0:
			return Random.Range(10f,12f);
		case 1:
			return Random.Range(10f,14f);
		case 2:
			return Random.Range(12f,13f);
		default:
			return Random.Range(18f,23f);
		}
	
	}


	/// <summary>
	/// Reads PointLevel from the last Target call; every range starts at 10.
	/// </summary>
	public float SetAnglesemifinal()
	{
		switch(this.PointLevel)
		{
		case 0:
			return Random.Range(10f,11f);
		case 1:
			return Random.Range(10f,12f);
		case 2:
			return Random.Range(10f,13f);
		default:
			return Random.Range(10f,15f);
		}
	}

	/// <summary>
	/// Same mapping with level 1 capped at 13 instead of 14.
	/// </summary>
	public float SetAnglefinal()
	{
		switch(this.PointLevel)
		{
		case 0:
			return Random.Range(10f,12f);
		case 1:
			return Random.Range(10f,13f);
		case 2:
			return Random.Range(12f,13f);
		default:
			return Random.Range(10f,12f);
		}
	}

}
