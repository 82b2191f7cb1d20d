/*
 * Accumulates a score in _addScore; AddScore adds the multiplier times the point value stored for
 * category i.
 */
using UnityEngine;

public class ScoreManagerScript : MonoBehaviour {
public int _addScore=0;
public int[] _addScoreValue;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AddScore(int i, int multiplier)
	{
		
	// An i outside 0 to 3 adds nothing; i = 2 with multiplier 3 and a stored value of 50 adds 150.
	switch(i)
	{
		case 0:
		_addScore=_addScore+multiplier*_addScoreValue[0];
	break;
	
	case 1:
		_addScore=_addScore+multiplier*_addScoreValue[1];
	break;
	
	case 2:
		_addScore=_addScore+multiplier*_addScoreValue[2];
	break;
	
	case 3:
		_addScore=_addScore+multiplier*_addScoreValue[3];
	break;
	}
	}

}
