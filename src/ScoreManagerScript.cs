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
	
	/// <summary>
	/// _addScoreValue needs at least four entries for every case to work.
	/// </summary>
	public void AddScore(int i, int multiplier)
	{
		
	switch(i)
	{
		case 0:
		// Adds _addScoreValue[i] times multiplier. With a value of 10 and a multiplier of 3, the
		// score grows by 30; i outside 0 to 3 adds nothing.
		int Quantity11=1*_addScoreValue[0];
		int Multiply=multiplier*Quantity11;
		_addScore=_addScore+Multiply;
	break;
	
	case 1:
		int Quantity12=1*_addScoreValue[1];
		int Multiply1=multiplier*Quantity12;
		_addScore=_addScore+Multiply1;
	break;
	
	case 2:
		int Quantity13=1*_addScoreValue[2];
		int Multiply2=multiplier*Quantity13;
		_addScore=_addScore+Multiply2;
	break;
	
	case 3:
		int Quantity14=1*_addScoreValue[3];
		int Multiply3=multiplier*Quantity14;
		_addScore=_addScore+Multiply3;
	break;
	}
	}

}
