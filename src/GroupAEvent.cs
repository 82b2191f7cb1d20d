/*
 * Runs the standings screen for the group of countries numbered 0 to 3. Start highlights the
 * player's row, then in scene 2 fills the table from TournamentControll.instance. In scene 0 it
 * draws the group opponents into the PlayerPrefs keys OppCountry, OppCountry1 and OppCountry2.
 * When Next is pressed in scene 2, OnSelectedEvent reads those keys back to set up the following
 * match.
 */
using UnityEngine;

public class GroupAEvent : GUIItemsManager {
	
	/// <summary>
	/// Table cells, one row per group country in the same order as _glowObject and
	/// _currentCountry[0..3]. They are written only in scene 2; in other scenes they keep their
	/// scene text.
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
	/// Four row highlights indexed by the player's position in this group. Each needs a GUITexture
	/// component, because Start replaces its texture with _tex.
	/// </summary>
	public Transform[] _glowObject;
	public  Texture2D _tex;
	private void Start () {
		Init ();
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved choice row 0 glows. Any
		// value outside 0 to 3 matches no case and leaves every row unchanged.
		int selectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		switch (selectedCountry) {
		case 0:
			_glowObject[0].transform.guiTexture.texture =  _tex;
			break;
		case 1:
			_glowObject[1].transform.guiTexture.texture =  _tex;
			break;
		case 2:
			_glowObject[2].transform.guiTexture.texture =  _tex;
			break;
		case 3:
			_glowObject[3].transform.guiTexture.texture =  _tex;
			break;
		}
		if(Application.loadedLevel == 2)
		{
			// Every row's match cell shows the player's own match count, not a figure for that
			// country.
			int playerMatchCount = TournamentControll.instance._playerMatchCount;
			C1MpPoints.text = playerMatchCount.ToString();
			C2MpPoints.text = playerMatchCount.ToString();
			C3MpPoints.text = playerMatchCount.ToString();
			C4MpPoints.text = playerMatchCount.ToString();
			
			C1WpPoints.text = TournamentControll.instance._currentCountry[0]._winCount.ToString();
			C2WpPoints.text = TournamentControll.instance._currentCountry[1]._winCount.ToString();
			C3WpPoints.text = TournamentControll.instance._currentCountry[2]._winCount.ToString();
			C4WpPoints.text = TournamentControll.instance._currentCountry[3]._winCount.ToString();
			
			C1LpPoints.text = TournamentControll.instance._currentCountry[0]._loseCount.ToString();
			C2LpPoints.text = TournamentControll.instance._currentCountry[1]._loseCount.ToString();
			C3LpPoints.text = TournamentControll.instance._currentCountry[2]._loseCount.ToString();
			C4LpPoints.text = TournamentControll.instance._currentCountry[3]._loseCount.ToString();
			
			C1PtsPoints.text = TournamentControll.instance._currentCountry[0]._ptsPoint.ToString();
			C2PtsPoints.text = TournamentControll.instance._currentCountry[1]._ptsPoint.ToString();
			C3PtsPoints.text = TournamentControll.instance._currentCountry[2]._ptsPoint.ToString();
			C4PtsPoints.text = TournamentControll.instance._currentCountry[3]._ptsPoint.ToString();
			
			C1GDpPoints.text = TournamentControll.instance._currentCountry[0]._goalDiff.ToString();
			C2GDPoints.text = TournamentControll.instance._currentCountry[1]._goalDiff.ToString();
			C3GDPoints.text = TournamentControll.instance._currentCountry[2]._goalDiff.ToString();
			C4GDPoints.text = TournamentControll.instance._currentCountry[3]._goalDiff.ToString();			
		}
		// OppCountry gets one of the three other group countries, and OppCountry1 and OppCountry2
		// get the remaining two in ascending order. Together with the player's country, the four
		// values cover 0 to 3 once each.
		if(Application.loadedLevel == 0)
		{
			if(PlayerPrefs.GetInt("SelectedCountry") == 0)
			{
				// Integer Random.Range excludes its upper bound, so this yields 1, 2 or 3. For
				// example, 2 stores OppCountry 2, OppCountry1 1 and OppCountry2 3.
				int randomTeam = Random.Range(1,4);
				PlayerPrefs.SetInt("OppCountry", randomTeam); 
				switch (randomTeam) {
				case 1:
					PlayerPrefs.SetInt("OppCountry1", 2);
					PlayerPrefs.SetInt("OppCountry2", 3);
					break;
				case 2:
					PlayerPrefs.SetInt("OppCountry1", 1);
					PlayerPrefs.SetInt("OppCountry2", 3);
					break;
				case 3:
					PlayerPrefs.SetInt("OppCountry1", 1);
					PlayerPrefs.SetInt("OppCountry2", 2);
					break;
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 1)
			{
				// Country 0 is drawn with odds of one half; countries 2 and 3 get one quarter each
				// through Range(2,4).
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					PlayerPrefs.SetInt("OppCountry", 0); 
					PlayerPrefs.SetInt("OppCountry1", 2);
					PlayerPrefs.SetInt("OppCountry2", 3);
				}
				if(coinFlip == 1)
				{
					int randomTeam = Random.Range(2,4);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 2:
						PlayerPrefs.SetInt("OppCountry1", 0);
						PlayerPrefs.SetInt("OppCountry2", 3);
						break;
					case 3:
						PlayerPrefs.SetInt("OppCountry1", 0);
						PlayerPrefs.SetInt("OppCountry2", 2);
						break;
					}
				}
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 2)
			{
				// Countries 0 and 1 get one quarter each through Range(0,2), and country 3 gets
				// one half.
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					int randomTeam = Random.Range(0,2);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 0:
						PlayerPrefs.SetInt("OppCountry1", 1);
						PlayerPrefs.SetInt("OppCountry2", 3);
						break;
					case 1:
						PlayerPrefs.SetInt("OppCountry1", 0);
						PlayerPrefs.SetInt("OppCountry2", 3);
						break;
					}
				}
				if(coinFlip == 1)
				{
					PlayerPrefs.SetInt("OppCountry", 3); 
					PlayerPrefs.SetInt("OppCountry1", 0);
					PlayerPrefs.SetInt("OppCountry2", 1);
				}
			}
			else
			{
				// Reached for country 3 and for any other stored value; Range(0,3) gives 0, 1 or
				// 2.
				int randomTeam = Random.Range(0,3);
				PlayerPrefs.SetInt("OppCountry", randomTeam);
				switch (randomTeam) {
				case 0:
					PlayerPrefs.SetInt("OppCountry1", 1);
					PlayerPrefs.SetInt("OppCountry2", 2);
					
					break;
				case 1:
					PlayerPrefs.SetInt("OppCountry1", 0);
					PlayerPrefs.SetInt("OppCountry2", 2);
					
					break;
				case 2:
					PlayerPrefs.SetInt("OppCountry1", 0);
					PlayerPrefs.SetInt("OppCountry2", 1);
					
					break;
				}
			}
			
		}
		// Sent at the end of every Start, whichever scene is loaded.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
	}

	
	public override void OnSelectedEvent(GUIItem item)
	{
		// Selections are ignored until the manager is Settled and has a screen manager.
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
				PlayerPrefs.SetInt("Mode", 1);
				_screenManager.LoadScreen("LoadingScreen1");
			}
			if(item.name == "Next" && Application.loadedLevel == 2)
			{
				PlayerPrefs.SetInt("Mode", 1);
				// In the example, OppCountry 2, OppCountry1 1 and OppCountry2 3 become
				// secondOtherTeam1 2 and secondOtherTeam2 3, and the next opponent is 1.
				if(TournamentControll.instance._playerMatchCount == 1)
				{
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = PlayerPrefs.GetInt("OppCountry2");
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry1"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else if(TournamentControll.instance._playerMatchCount == 2)
				{
					// OppCountry now holds the previous opponent, 1 in the example, which joins
					// _firstTimeOppTeam as the other pair; the next opponent becomes OppCountry2,
					// 3.
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = TournamentControll.instance._firstTimeOppTeam;
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry2"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else
				{
					
				}
				// Called for every match count, including counts other than 1 or 2, where nothing
				// else changes and no screen loads.
				TournamentControll.instance.SetGameStatus();
			}
		}
	}

	/// <summary>
	/// Same routing as the Back item but without the Settled and null checks, so in scene 0
	/// _screenManager must already be set.
	/// </summary>
	public override void OnBackButton()
	{
		if(Application.loadedLevel == 0)
			_screenManager.LoadScreen("NewMainMenuScreen11");
		else
			Application.LoadLevel(0);
	}
	
	public override void OnEntryAnimationCompleted()
	{
		
	}
}
