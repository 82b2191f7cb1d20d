/*
 * Handles the standings screen for the group of countries numbered 8 to 11. Start lights the
 * player's row, then in scene 2 writes each country's wins, losses, points and goal difference
 * from TournamentControll.instance. In scene 0 it draws the group opponents into PlayerPrefs. In
 * scene 2, Next passes the stored opponents to the tournament controller and switches OppCountry
 * to the opponent for the next match.
 */
using UnityEngine;

public class GroupCEvent : GUIItemsManager {
	/// <summary>
	/// Row one of these cells maps to country 8 and row four to country 11. They are written only
	/// in scene 2.
	/// </summary>
	public GUIText C1MpPoints;
	public GUIText C2MpPoints;
	public GUIText C3MpPoints;
	public GUIText C4MpPoints;
	public GUIText C1WpPoints;
	public GUIText C2WpPoints;
	public GUIText C3WpPoints;
	public GUIText C4WpPoints;
	public GUIText C1LpPoints;
	public GUIText C2LpPoints;
	public GUIText C3LpPoints;
	public GUIText C4LpPoints;
	public GUIText C1GDpPoints;
	public GUIText C2GDPoints;
	public GUIText C3GDPoints;
	public GUIText C4GDPoints;
	public GUIText C1PtsPoints;
	public GUIText C2PtsPoints;
	public GUIText C3PtsPoints;
	public GUIText C4PtsPoints;
	/// <summary>
	/// Highlights in row order; SelectedCountry minus 8 is the index lit.
	/// </summary>
	public Transform[] _glowObject;
	public  Texture2D _tex;

	
	private void Start () {
		Init ();
		// Values outside 8 to 11, including the 0 returned for a missing key, leave every row
		// dark.
		int selectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		switch (selectedCountry) {
		case 8:
			_glowObject[0].transform.guiTexture.texture =  _tex;
			break;
		case 9:
			_glowObject[1].transform.guiTexture.texture =  _tex;
			break;
		case 10:
			_glowObject[2].transform.guiTexture.texture =  _tex;
			break;
		case 11:
			_glowObject[3].transform.guiTexture.texture =  _tex;
			break;
		}
		if(Application.loadedLevel == 2)
		{
			// Every match cell shows the player's count rather than a per-country value.
			int playerMatchCount = TournamentControll.instance._playerMatchCount;
			C1MpPoints.text = playerMatchCount.ToString();
			C2MpPoints.text = playerMatchCount.ToString();
			C3MpPoints.text = playerMatchCount.ToString();
			C4MpPoints.text = playerMatchCount.ToString();
			
			// Reads indices 8 to 11, so _currentCountry needs at least twelve entries.
			C1WpPoints.text = TournamentControll.instance._currentCountry[8]._winCount.ToString();
			C2WpPoints.text = TournamentControll.instance._currentCountry[9]._winCount.ToString();
			C3WpPoints.text = TournamentControll.instance._currentCountry[10]._winCount.ToString();
			C4WpPoints.text = TournamentControll.instance._currentCountry[11]._winCount.ToString();
			
			C1LpPoints.text = TournamentControll.instance._currentCountry[8]._loseCount.ToString();
			C2LpPoints.text = TournamentControll.instance._currentCountry[9]._loseCount.ToString();
			C3LpPoints.text = TournamentControll.instance._currentCountry[10]._loseCount.ToString();
			C4LpPoints.text = TournamentControll.instance._currentCountry[11]._loseCount.ToString();
			
			C1PtsPoints.text = TournamentControll.instance._currentCountry[8]._ptsPoint.ToString();
			C2PtsPoints.text = TournamentControll.instance._currentCountry[9]._ptsPoint.ToString();
			C3PtsPoints.text = TournamentControll.instance._currentCountry[10]._ptsPoint.ToString();
			C4PtsPoints.text = TournamentControll.instance._currentCountry[11]._ptsPoint.ToString();
			
			C1GDpPoints.text = TournamentControll.instance._currentCountry[8]._goalDiff.ToString();
			C2GDPoints.text = TournamentControll.instance._currentCountry[9]._goalDiff.ToString();
			C3GDPoints.text = TournamentControll.instance._currentCountry[10]._goalDiff.ToString();
			C4GDPoints.text = TournamentControll.instance._currentCountry[11]._goalDiff.ToString();			
		}
		
		// OppCountry is one of the other three group countries, and OppCountry1 and OppCountry2
		// hold the rest in ascending order.
		if(Application.loadedLevel == 0)
		{
			if(PlayerPrefs.GetInt("SelectedCountry") == 8)
			{
				// Draws 9, 10 or 11, since integer Range stops before its upper bound.
				int randomTeam = Random.Range(9,12);
				PlayerPrefs.SetInt("OppCountry", randomTeam); 
				switch (randomTeam) {
				case 9:
					PlayerPrefs.SetInt("OppCountry1", 10);
					PlayerPrefs.SetInt("OppCountry2", 11);
					break;
				case 10:
					PlayerPrefs.SetInt("OppCountry1", 9);
					PlayerPrefs.SetInt("OppCountry2", 11);
					break;
				case 11:
					PlayerPrefs.SetInt("OppCountry1", 9);
					PlayerPrefs.SetInt("OppCountry2", 10);
					break;
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 9)
			{
				// Country 8 has odds of one half; 10 and 11 share the other half through
				// Range(10,12).
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					PlayerPrefs.SetInt("OppCountry", 8); 
					PlayerPrefs.SetInt("OppCountry1", 10);
					PlayerPrefs.SetInt("OppCountry2", 11);
				}
				if(coinFlip == 1)
				{
					int randomTeam = Random.Range(10,12);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 10:
						PlayerPrefs.SetInt("OppCountry1", 8);
						PlayerPrefs.SetInt("OppCountry2", 11);
						break;
					case 11:
						PlayerPrefs.SetInt("OppCountry1", 8);
						PlayerPrefs.SetInt("OppCountry2", 10);
						break;
					}
				}
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 10)
			{
				// Country 11 comes up half the time; 8 and 9 a quarter each through Range(8,10).
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					int randomTeam = Random.Range(8,10);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 8:
						PlayerPrefs.SetInt("OppCountry1", 9);
						PlayerPrefs.SetInt("OppCountry2", 11);
						break;
					case 9:
						PlayerPrefs.SetInt("OppCountry1", 8);
						PlayerPrefs.SetInt("OppCountry2", 11);
						break;
					}
				}
				if(coinFlip == 1)
				{
					PlayerPrefs.SetInt("OppCountry", 11); 
					PlayerPrefs.SetInt("OppCountry1", 8);
					PlayerPrefs.SetInt("OppCountry2", 9);
				}
			}
			else
			{
				// Covers country 11 and any other stored value, such as 0 from a missing key;
				// picks 8, 9 or 10.
				int randomTeam = Random.Range(8,11);
				PlayerPrefs.SetInt("OppCountry", randomTeam);
				switch (randomTeam) {
				case 8:
					PlayerPrefs.SetInt("OppCountry1", 9);
					PlayerPrefs.SetInt("OppCountry2", 10);
					
					break;
				case 9:
					PlayerPrefs.SetInt("OppCountry1", 8);
					PlayerPrefs.SetInt("OppCountry2", 10);
					
					break;
				case 10:
					PlayerPrefs.SetInt("OppCountry1", 8);
					PlayerPrefs.SetInt("OppCountry2", 9);
					
					break;
				}
			}
			
		}
	}

	
	private void Update () {

	}

	public override void OnSelectedEvent(GUIItem item)
	{
	
		// Clicks are dropped until the manager is Settled with a non-null screen manager.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name == "Back")
			{
				if(Application.loadedLevel == 0)
					_screenManager.LoadScreen("NewMainMenuScreen11");
				else
					Application.LoadLevel(0);
			}
			if(item.name == "Next" && Application.loadedLevel == 0)
			{
				
				// Sets Mode to 1 and shows the loading screen, keeping the drawn opponent keys.
				PlayerPrefs.SetInt("Mode", 1);
				_screenManager.LoadScreen("LoadingScreen1");
			}
			if(item.name == "Next" && Application.loadedLevel == 2)
			{
				PlayerPrefs.SetInt("Mode", 1);
				// Example: player 10 drew 9, so OppCountry is 9, OppCountry1 8 and OppCountry2 11.
				// This step stores 9 and 11 on the controller and makes 8 the next opponent.
				if(TournamentControll.instance._playerMatchCount == 1)
				{
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = PlayerPrefs.GetInt("OppCountry2");
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry1"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else if(TournamentControll.instance._playerMatchCount == 2)
				{
					// In the example, OppCountry 8 becomes secondOtherTeam1 alongside
					// _firstTimeOppTeam, and 11 becomes the next opponent.
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = TournamentControll.instance._firstTimeOppTeam;
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry2"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else
				{
					
				}
				// Executes for every match count, including counts where nothing else above was
				// done.
				TournamentControll.instance.SetGameStatus();
			}
			
		}
	}
}
