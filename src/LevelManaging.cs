/*
 * Sets up each shot and opens the on-screen popups for the game controller. Position, or
 * Position1, moves the main camera to a spot that depends on the difficulty level. It records that
 * distance in GameManaging.instance.saveDistance and tunes the _cam follow settings; Position also
 * turns the camera and the keeper to face each other. bonousTargetGeneration spawns a new bonus
 * target on every second bonus goal and picks how bonus targets move from the goal count. The
 * popup methods instantiate one of three sub-screen prefabs and tell its ScreenManager which
 * screen to open, some of them gated by one-shot flags on GameManaging.instance and by the mode
 * that Start reads from PlayerPrefs.
 */
using UnityEngine;

public class LevelManaging : MonoBehaviour {
	public CameraScripting _cam;
	public CameraSetting cameraScript;
	public Vector3 cameraPos;
	public Transform GoalKeeper;
	public GameObject goalKeeperPos;
	
	/// <summary>
	/// Running sum of every camera z set by Position and Position1; that z is always negative, so
	/// the sum only falls, e.g. from 0, a very easy shot then a medium one gives -30 + -38 = -68.
	/// </summary>
	public float Distance; // distance count
	/// <summary>
	/// z of the latest placement as an int, e.g. -38 for medium and the harder levels.
	/// </summary>
	public int currentDistance;
	public GameLevel gamelevel; // for loading difficult level
	
	
	public GameLevel currentGamelevel;
	/// <summary>
	/// Must hold at least nine prefabs, because bonousTargetGeneration picks an index from 0 to 8.
	/// </summary>
	public GameObject[] _bonousArray;
	public GameObject targets;
	public GameObject _subScreenManager;
	public GameObject _secondSubScrManager;
	public GameObject _3rdSubScreenmanagr;
	
	/// <summary>
	/// PopUPSelectionScript reads index 0 of _guiTexture and _goalimissedTexture, random indexes up
	/// to 3 of _guiBonousTexture and random indexes up to 1 of sidehitTexture, so those two need
	/// four and two entries.
	/// </summary>
	public Texture2D[] _guiTexture;
	public Texture2D[] _guiBonousTexture;
	public Texture2D[] _goalimissedTexture;
	public  Texture2D[] sidehitTexture;
	public  Texture2D[] polehitTexture;
	
	public enum ECheckMode{
		TournamentMode,
		TimeAttackMode,	
	}
	/// <summary>
	/// Set from PlayerPrefs in Start; the gated popups such as scorePopUp, MultiplierPopUP and
	/// BullEye only appear in TimeAttackMode.
	/// </summary>
	public ECheckMode _currentMode;
	
	public int[] ValueXEasy;
	public int[] ValueXMedium;
	public int[] ValueXHard;
	private int posX;
	public float[]	_groundLength;
	public Transform _ground;
	
	public Vector3[] _PiPos; //for PI position

	private void Start ()
	{
		
		// Position and Position1 dereference cameraScript, so they rely on Start having run first;
		// GetComponent by name returns null if the main camera has no CameraSetting.
		cameraScript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("CameraSetting") as CameraSetting;
		 
		// Mode 1 selects tournament and 2 time attack; any other stored value, including the 0
		// GetInt returns for a missing key, leaves _currentMode as set in the inspector.
		if (PlayerPrefs.GetInt("Mode") == 1)
		{
			_currentMode = ECheckMode.TournamentMode;
		}
		
		if (PlayerPrefs.GetInt("Mode") == 2)
		{
			_currentMode = ECheckMode.TimeAttackMode;
		}
	}
	
	/// <summary>
	/// Places the camera for a fixed shot, with x held just off zero and z at -32, then records the
	/// distance and gives _cam the same distance 20 and speed 5 as the two easiest levels.
	/// </summary>
	public void Position1(GameLevel gamelevel)
	{
		cameraPos = cameraScript.transform.position;
		
		 posX = UnityEngine.Random.Range (-10, 10);
		 int xIndex = UnityEngine.Random.Range (0, ValueXEasy.Length);
		 
		 cameraPos.x = -0.0001746873f;
		
		
			cameraPos.z = -32;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		// saveDistance gains one entry per placement call, in call order.
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		 this._cam.mfcameraDistance = 20;
		 this._cam._movingSpeed = 5;

		if(!cameraScript )return;	// if camera is damaged, there is nothing to do.
		float angle = Vector3.Angle( Vector3.forward, goalKeeperPos.transform.position -cameraPos );
		Vector3 cross = Vector3.Cross( goalKeeperPos.transform.position -  cameraPos, Vector3.forward );
		if( cross.y > 0 )
		{
			if(cameraScript != null)
			{
			}
		}
		else if( cross.y < 0 && cameraScript != null )
		{
		}
		
	}
	
	/// <summary>
	/// Moves the camera to a random x and a fixed z for the given level, records the distance, then
	/// turns the camera, GoalKeeper and goalKeeperPos so the camera faces the keeper. A GameLevel
	/// value with no case leaves the camera where it is and records nothing, but the turn below
	/// still runs with the cameraPos left from an earlier call.
	/// </summary>
	public void Position(GameLevel gamelevel)
	{ 
	switch (gamelevel) 
		{
	case  GameLevel.veryEasyLevel:	
		  	 // Only x and z are replaced; y keeps the camera's current height.
		  	 cameraPos = cameraScript.transform.position;
		
		 this.posX = UnityEngine.Random.Range (-10, 10);
		 int veryEasyXIndex = UnityEngine.Random.Range (0, ValueXEasy.Length);
		 
		
		 // The int overload of Random.Range excludes its upper bound, so x is a whole number from
		 // -10 to 9; the harder levels widen this to -15..14, -18..17 and -20..19.
		 cameraPos.x =  UnityEngine.Random.Range (-10, 10);
		
		
			// Very easy shots start 30 units back, easy ones 35 and the three harder levels 38.
			cameraPos.z = -30;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		 // The two easiest levels give _cam distance 20 and speed 5; medium and the harder levels
		 // use 22 and 6.
		 this._cam.mfcameraDistance = 20;
		 this._cam._movingSpeed = 5;
		
		     break;
		
	case  GameLevel.Easylevel:
		
		
		
		 cameraPos = cameraScript.transform.position;
		
		 int easyXIndex = UnityEngine.Random.Range (0,  ValueXEasy.Length);
		
		
		
		cameraPos.x =  UnityEngine.Random.Range (-10, 10);
		
		  
			cameraPos.z = -35;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		 this._cam.mfcameraDistance = 20;
		 this._cam._movingSpeed = 5;
			
		        break;
		
	case  GameLevel.mediumLevel:
		
		
		
		 cameraPos = cameraScript.transform.position;
		
		 int mediumXIndex = UnityEngine.Random.Range (0,  ValueXMedium.Length);
		
		 cameraPos.x =  UnityEngine.Random.Range (-15, 15);
		
			
			cameraPos.z = -38;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		this._cam.mfcameraDistance = 22;
		 this._cam._movingSpeed = 6;
		
		     break;
		
	case  GameLevel.Hardlevel:
		
		cameraPos = cameraScript.transform.position;
		
		 int hardXIndex = UnityEngine.Random.Range (0,  ValueXHard.Length);
		
		 cameraPos.x =  UnityEngine.Random.Range (-18, 18);
		
			
			cameraPos.z = -38;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		this._cam.mfcameraDistance = 22;
		 this._cam._movingSpeed = 6;
		
		     break;
		
	case  GameLevel.veryHardLevel:
		
		
		cameraPos = cameraScript.transform.position;
		
		 int veryHardXIndex = UnityEngine.Random.Range (0,  ValueXHard.Length);
			
		 cameraPos.x =  UnityEngine.Random.Range (-20, 20);
		
		
			
			cameraPos.z = -38;

		cameraScript.transform.position = cameraPos;
		
		/**********************************
		 * storing camera distance 
		 * **********************************/
		Distance = Distance + cameraPos.z;
		this.currentDistance = (int)cameraPos.z;
		GameManaging.instance.saveDistance.Add((int)cameraPos.z);

		this._cam.mfcameraDistance = 22;
		 this._cam._movingSpeed = 6;
		
		     break;
		
		
		}
		
		if(!cameraScript )return;	// if camera is damaged, there is nothing to do.
		// Angle is measured in 3D from world forward to the camera-to-keeper vector, so a height
		// difference adds to it; e.g. at equal heights, a camera at x 5 with the keeper 30 units
		// ahead at x 0 gives about 9.5 degrees.
		float angle = Vector3.Angle( Vector3.forward, goalKeeperPos.transform.position -cameraPos );
		// Crossing that vector d with forward gives a y of -d.x, so cross.y is positive when the
		// keeper lies toward negative x of the camera and negative toward positive x; when d.x is
		// exactly 0 neither branch runs and nothing turns.
		Vector3 cross = Vector3.Cross( goalKeeperPos.transform.position -  cameraPos, Vector3.forward );
		if( cross.y > 0 ) // if -=, rotate right, if +=, rotate left
		{
			if(cameraScript != null)
			{
				// A negative angle about world up swings forward toward negative x, the keeper's
				// side. Rotate is relative, so this adds to any turn left by earlier calls, while
				// the angle is still measured from world forward; each object turns about its own
				// position.
				cameraScript.transform.Rotate( -Vector3.up * angle , Space.World);
				GoalKeeper.Rotate(-Vector3.up * angle , Space.World);
				goalKeeperPos.transform.Rotate(-Vector3.up * angle , Space.World);
			}
		}
		else if( cross.y < 0 && cameraScript != null ) // if -=, rotate right, if +=, rotate left
		{
			// Mirror case: the keeper lies toward positive x, so all three objects turn the other
			// way by the same angle.
			cameraScript.transform.Rotate( Vector3.up * angle , Space.World);
			goalKeeperPos.transform.Rotate(Vector3.up * angle , Space.World);
			GoalKeeper.Rotate(Vector3.up * angle , Space.World);
		}
	}
	
	/// <summary>
	/// Whenever bonousGoalCount is exactly 2, replaces the bonus target with a random new one and
	/// resets both bonus counters; the movement style is then set from _goalCount whether or not a
	/// target was spawned.
	/// </summary>
	public  void bonousTargetGeneration(){
	
		if (GameManaging.instance.bonousGoalCount == 2) {
			
			GameManaging.instance.bonousDestroy();
			// The new target is also kept in bonousList, which bonousDestroy is called on just
			// before.
			targets = Instantiate (_bonousArray [Random.Range (0, 9)]) as GameObject;
			GameManaging.instance.bonousList.Add(targets);
			GameManaging.instance.bonousGoalCount = 0;
			GameManaging.instance.bonousDestroypoint = 0;
		}

	
		
		// The ranges touch at 4, 6 and 8, and the first match wins: 2 to 4 gives none, 5 and 6
		// horizontal, 7 and 8 zigzag, and above 8 a random pick; below 2 the current movement
		// stays.
		if(GameManaging.instance._goalCount >= 2  && GameManaging.instance._goalCount <= 4){
			GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.none;
			
			
		}
		
		else if(GameManaging.instance._goalCount >= 4 && GameManaging.instance._goalCount <= 6){
			GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.horizontal;
		
		}
		
		else if(GameManaging.instance._goalCount >= 6 && GameManaging.instance._goalCount <= 8){
			GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.zigzag;
			
		}
		
		else if(GameManaging.instance._goalCount > 8){
			
			
		// Random.Range(0, 3) yields 0, 1 or 2, one case each, so each movement has a one-in-three
		// chance.
		switch(Random.Range(0, 3) ){
				case 0 : GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.none;
					break;
				case 1 : GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.horizontal;
					break;
				case 2 : GameManaging.instance.ebonousTargetmove = BonousTargetmovemnt.zigzag;
					break;
			}			
		}
		
	}

	public void PlusPop (){
		
	}
	
	/// <summary>
	/// Opens the score screen only in time attack and only while _onetimeScorePopup is 0; setting
	/// it to 1 stops further calls until it is set back to 0.
	/// </summary>
	public void scorePopUp()
	{
		if(GameManaging.instance._onetimeScorePopup == 0 && _currentMode == ECheckMode.TimeAttackMode){
			
			
			if(GameObject.Find("ScoreText") != null)
			{
			}

			// Each popup makes a new sub-screen object and passes the screen to open through
			// ScreenManager.defaultScreen.
			GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "ScorePopUP";
			}
			
			GameManaging.instance._onetimeScorePopup = 1;
		}		
	}
	
	/// <summary>
	/// Shares _onetimeCall with missedPopUP, BullEye, CurveShot, SuperShot, OnRoll and PoleHit:
	/// whichever of them runs first while it is 0 shows its screen and sets it to 1, and the rest
	/// do nothing until it is reset. This one and missedPopUP ignore the mode.
	/// </summary>
	public void goalPopUP()
	{
		if(GameManaging.instance._onetimeCall == 0)
		{
			GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "GoalPopUP";
			}	
			GameManaging.instance._onetimeCall = 1;
		}
	}
	
	public void ToslowPopUP()
	{
	}
	
	/// <summary>
	/// No flag guards this or TopCornerPopUP, so every call adds another sub-screen.
	/// </summary>
	public void penaltyHitPopUP(){
		
		GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "PenaltyPopUP";
		}		
	}
	
	public void TopCornerPopUP(){
		
		
		GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
		{
				
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "TopCornerPopUP";
			}
	}
	
	
	public void missedPopUP()
	{
		if(GameManaging.instance._onetimeCall == 0)
		{
			GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "MissedPopUP";
			}	
			GameManaging.instance._onetimeCall = 1;
		}

	}
	
   
	/// <summary>
	/// Works like scorePopUp, but with its own flag _onetimeMultiPopup and the second sub-screen
	/// prefab.
	/// </summary>
	public void MultiplierPopUP()
	{
		
		if(GameManaging.instance._onetimeMultiPopup == 0&& _currentMode == ECheckMode.TimeAttackMode){
			
			
			if(GameObject.Find("MultiplierText") != null)
			{
			}
			
			GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "MultiplierPopUP";
			}
			
			GameManaging.instance._onetimeMultiPopup = 1;
			
		}

	}
	
	/// <summary>
	/// This popup and the side-hit, pole-hit, defender-hit and bonus popups after it use the second
	/// prefab with no guard, so each call adds a sub-screen.
	/// </summary>
	public void TimerPopUP()
	{
		
		GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "TimerPopUP";
		}
	}
	public void SideHitPopUP()
	{
		GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "SideMissedPopUP";
		}
	}
	public void poleHitPopUP(){
		
		
		GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "PoleMissedPopUP";
		}
	}
	
	
	public void defenderhitHitPopUP(){
		
		
		GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "defenderhitPopUP";
		}
	}
	
	public void BonousgoalPopUP()
	{
		GameObject subScreenset      = Instantiate(_secondSubScrManager) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "RightOnPopUP";
		}
		
	}
	
	
	/// <summary>
	/// Restarts the scale pulse on ScoreText, then opens the amount screen from the third prefab;
	/// if ScoreText or its ScoreScallingScript is missing, only the screen opens. The other score
	/// amounts follow the same steps.
	/// </summary>
	public void Score500PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "500ScorePopUP";
		}
	}
	
	public void Score1000PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "1000ScorePopUP";
		}	
	}
	public void Score100PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "100ScorePopUP";
		}	
	}
	
	public void Score50PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "50ScorePopUP";
		}	
	}
	
	public void Score25PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "25ScorePopUP";
		}	
	}
	
	public void Score2000PopUP()
	{
		if(GameObject.Find("ScoreText") != null && GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("ScoreText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "2000ScorePopUP";
		}	
	}
	
	
	/// <summary>
	/// Same steps as the score amounts, but pulses TimeLeftText instead.
	/// </summary>
	public void Time2sPopUP()
	{
		
		if(GameObject.Find("TimeLeftText") != null && GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "2secPopUP";
		}	
	}
	
	public void Time3sPopUP()
	{
		
		if(GameObject.Find("TimeLeftText") != null && GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "3secPopUP";
		}	
	}
	
	public void Time5sPopUP()
	{
		if(GameObject.Find("TimeLeftText") != null && GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>() != null)
		{
			GameObject.Find("TimeLeftText").GetComponent<ScoreScallingScript>().BeginAnimation();
		}
		
		GameObject subScreenset      = Instantiate(_3rdSubScreenmanagr) as GameObject;
		if(subScreenset != null)
		{
			
			subScreenset.GetComponent<ScreenManager>().defaultScreen = "5secPopUP";
		}	
	}
	
	/// <summary>
	/// Uses the shared _onetimeCall guard described at goalPopUP and, like the four methods after
	/// it, fires only in time attack.
	/// </summary>
	public void BullEye()
	{
		if(GameManaging.instance._onetimeCall == 0 && _currentMode == ECheckMode.TimeAttackMode)
		{
			GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "BullSEye";
			}
			GameManaging.instance._onetimeCall = 1;
		}		
		
	}
	
	public void CurveShot()
	{
		if(GameManaging.instance._onetimeCall == 0 && _currentMode == ECheckMode.TimeAttackMode)
		{
			GameObject subScreenset       = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "CurveShot";
			}
			GameManaging.instance._onetimeCall = 1;	
		}
		
	}
	
	public void SuperShot()
	{
		if(GameManaging.instance._onetimeCall == 0 && _currentMode == ECheckMode.TimeAttackMode)
		{
			GameObject subScreenset       = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "SuperShot 2";
			}
			GameManaging.instance._onetimeCall = 1;	
		}		
	}
	
	public void OnRoll()
	{
		if(GameManaging.instance._onetimeCall == 0 && _currentMode == ECheckMode.TimeAttackMode)
		{
			GameObject subScreenset      = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "Onroll";
			}
			GameManaging.instance._onetimeCall = 1;	
		}		
	}
	
	public void PoleHit()
	{
		if(GameManaging.instance._onetimeCall == 0 && _currentMode == ECheckMode.TimeAttackMode)
		{
			GameObject subScreenset     = Instantiate(_subScreenManager) as GameObject;
			if(subScreenset != null)
			{
				subScreenset.GetComponent<ScreenManager>().defaultScreen = "PoleHit";
			}
			GameManaging.instance._onetimeCall = 1;	
		}
	}
	

}
