/*
 * Holds a selected difficulty and, for each of four difficulties, an array of pattern objects and
 * a camera z value, all set in the Inspector.
 */
using UnityEngine;

public class TargetLevelManaging : MonoBehaviour {
	
	/// <summary>
	/// The explicit values 0 to 3 allow casting between this enum and an int level.
	/// </summary>
	public enum eSelectGameMode
	{
		EasyMode=0,
		MediumMode=1,
		HardMode=2,
		VeryHardMode=3
	}
	
	public eSelectGameMode _currentGameMode;
	
public GameObject[] _easyModePattern;
public GameObject[] _mediumModePattern;
public GameObject[] _hardModePattern;
public GameObject[] _veryHardModePattern;

public float _easyModeCamZ;
public float _mediumModeCamZ;
public float _hardModeCamZ;
public float _veryHardModeCamZ;
	
	int mRandomSelection;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void createLevel(int level)
	{
	}
}
