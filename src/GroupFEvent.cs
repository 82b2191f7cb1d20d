/*
 * Shows the table of the group of countries 20 to 23 and passes the player's opponents on from
 * match to match. In scene 0, Start stores the three opponents in the PlayerPrefs keys OppCountry,
 * OppCountry1 and OppCountry2. In scene 2, Start fills the table from TournamentControll. When
 * Next is pressed in scene 2, OnSelectedEvent reads those keys back, writes two teams into
 * secondOtherTeam1 and secondOtherTeam2, and moves the next opponent into OppCountry, so the scene
 * 0 draw must have run first.
 */
using UnityEngine;

/// <summary>
/// Standings screen for the group holding countries 20 to 23. In scene 0 it draws the player's
/// opponents. In scene 2 it shows the table and moves on to the next group match.
/// </summary>
public class GroupFEvent : GUIItemsManager {
	/// <summary>
	/// Each C1 to C4 field is one table row, in the order of countries 20, 21, 22 and 23, and its
	/// Mp, Wp, Lp, GD and Pts fields are that row's columns.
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
	public Transform[] _glowObject;
	public  Texture2D _tex;
	private void Start () {
		Init ();
		// PlayerPrefs.GetInt gives 0 when the key was never set, so such a player matches no row
		// here and takes the last branch of the scene 0 draw.
		int selectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		// Only SelectedCountry 20 to 23 highlights a row, so _glowObject needs four entries in group
		// order. Any other country leaves every row plain.
		switch (selectedCountry) {
		case 20:
			_glowObject[0].transform.guiTexture.texture =  _tex;
			break;
		case 21:
			_glowObject[1].transform.guiTexture.texture =  _tex;
			break;
		case 22:
			_glowObject[2].transform.guiTexture.texture =  _tex;
			break;
		case 23:
			_glowObject[3].transform.guiTexture.texture =  _tex;
			break;
		}
		if(Application.loadedLevel == 2)
		{
			// Every row's matches-played cell shows the player's own count, so a count of 2 puts
			// "2" in all four cells.
			int playerMatchCount = TournamentControll.instance._playerMatchCount;
			C1MpPoints.text = playerMatchCount.ToString();
			C2MpPoints.text = playerMatchCount.ToString();
			C3MpPoints.text = playerMatchCount.ToString();
			C4MpPoints.text = playerMatchCount.ToString();
			
			// _currentCountry is indexed by country number, so indices 20 to 23 fill rows C1 to
			// C4, and the array must hold at least 24 entries.
			C1WpPoints.text = TournamentControll.instance._currentCountry[20]._winCount.ToString();
			C2WpPoints.text = TournamentControll.instance._currentCountry[21]._winCount.ToString();
			C3WpPoints.text = TournamentControll.instance._currentCountry[22]._winCount.ToString();
			C4WpPoints.text = TournamentControll.instance._currentCountry[23]._winCount.ToString();
			
			C1LpPoints.text = TournamentControll.instance._currentCountry[20]._loseCount.ToString();
			C2LpPoints.text = TournamentControll.instance._currentCountry[21]._loseCount.ToString();
			C3LpPoints.text = TournamentControll.instance._currentCountry[22]._loseCount.ToString();
			C4LpPoints.text = TournamentControll.instance._currentCountry[23]._loseCount.ToString();
			
			C1PtsPoints.text = TournamentControll.instance._currentCountry[20]._ptsPoint.ToString();
			C2PtsPoints.text = TournamentControll.instance._currentCountry[21]._ptsPoint.ToString();
			C3PtsPoints.text = TournamentControll.instance._currentCountry[22]._ptsPoint.ToString();
			C4PtsPoints.text = TournamentControll.instance._currentCountry[23]._ptsPoint.ToString();
			
			C1GDpPoints.text = TournamentControll.instance._currentCountry[20]._goalDiff.ToString();
			C2GDPoints.text = TournamentControll.instance._currentCountry[21]._goalDiff.ToString();
			C3GDPoints.text = TournamentControll.instance._currentCountry[22]._goalDiff.ToString();
			C4GDPoints.text = TournamentControll.instance._currentCountry[23]._goalDiff.ToString();			
		}	
		if(Application.loadedLevel == 0)
		{
			if(PlayerPrefs.GetInt("SelectedCountry") == 20)
			{
				// The upper bound is exclusive, so this gives 21, 22 or 23. OppCountry is the first
				// opponent, OppCountry1 the second and OppCountry2 the third. Each branch writes
				// the other three group members once each.
				int randomTeam = Random.Range(21,24);
				PlayerPrefs.SetInt("OppCountry", randomTeam); 
				switch (randomTeam) {
				case 21:
					PlayerPrefs.SetInt("OppCountry1", 22);
					PlayerPrefs.SetInt("OppCountry2", 23);
					break;
				case 22:
					PlayerPrefs.SetInt("OppCountry1", 21);
					PlayerPrefs.SetInt("OppCountry2", 23);
					break;
				case 23:
					PlayerPrefs.SetInt("OppCountry1", 21);
					PlayerPrefs.SetInt("OppCountry2", 22);
					break;
				}
				
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 21)
			{
				// The first opponent is 20 half the time, and 22 or 23 a quarter of the time each.
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					PlayerPrefs.SetInt("OppCountry", 20); 
					PlayerPrefs.SetInt("OppCountry1", 22);
					PlayerPrefs.SetInt("OppCountry2", 23);
				}
				if(coinFlip == 1)
				{
					int randomTeam = Random.Range(22,24);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 22:
						PlayerPrefs.SetInt("OppCountry1", 20);
						PlayerPrefs.SetInt("OppCountry2", 23);
						break;
					case 23:
						PlayerPrefs.SetInt("OppCountry1", 20);
						PlayerPrefs.SetInt("OppCountry2", 22);
						break;
					}
				}
			}
			else if(PlayerPrefs.GetInt("SelectedCountry") == 22)
			{
				// The first opponent is 20 or 21 a quarter of the time each, and 23 half the time,
				// the same split as the branch for 21.
				int coinFlip = Random.Range(0,2);
				if(coinFlip == 0)
				{
					int randomTeam = Random.Range(20,22);
					PlayerPrefs.SetInt("OppCountry", randomTeam); 
					switch (randomTeam) {
					case 20:
						PlayerPrefs.SetInt("OppCountry1", 21);
						PlayerPrefs.SetInt("OppCountry2", 23);
						break;
					case 21:
						PlayerPrefs.SetInt("OppCountry1", 20);
						PlayerPrefs.SetInt("OppCountry2", 23);
						break;
					}
				}
				if(coinFlip == 1)
				{
					PlayerPrefs.SetInt("OppCountry", 23); 
					PlayerPrefs.SetInt("OppCountry1", 20);
					PlayerPrefs.SetInt("OppCountry2", 21);
				}
			}
			else
			{
				// Reached for any SelectedCountry other than 20, 21 or 22. Gives 20, 21 or 22.
				int randomTeam = Random.Range(20,23);
				// For SelectedCountry 23, each of 20, 21 and 22 comes first with a one-in-three
				// chance, as the opponents of 20 do.
				PlayerPrefs.SetInt("OppCountry", randomTeam);
				switch (randomTeam) {
				case 20:
					PlayerPrefs.SetInt("OppCountry1", 21);
					PlayerPrefs.SetInt("OppCountry2", 22);
					
					break;
				case 21:
					PlayerPrefs.SetInt("OppCountry1", 20);
					PlayerPrefs.SetInt("OppCountry2", 22);
					
					break;
				case 22:
					PlayerPrefs.SetInt("OppCountry1", 20);
					PlayerPrefs.SetInt("OppCountry2", 21);
					
					break;
				}
			}
			
		}
	}
	
	private void Update () {

	}
	
	/// <summary>
	/// Presses count only in the Settled state and once _screenManager is set, which
	/// ScreenManager.MakeScreen does for the screen it makes; other presses do nothing.
	/// </summary>
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name == "Back")
			{
				// In scene 0, Back switches to another screen of the same ScreenManager; in any
				// other scene it loads scene 0 instead.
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
				// Worked case: SelectedCountry 20 drew OppCountry 22, OppCountry1 21 and
				// OppCountry2 23. With _playerMatchCount 1, secondOtherTeam1 becomes 22,
				// secondOtherTeam2 becomes 23 and OppCountry becomes 21. OppCountry must be read
				// before it is overwritten, or secondOtherTeam1 would get the new opponent.
				if(TournamentControll.instance._playerMatchCount == 1)
				{
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = PlayerPrefs.GetInt("OppCountry2");
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry1"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else if(TournamentControll.instance._playerMatchCount == 2)
				{
					// With _playerMatchCount 2, secondOtherTeam1 takes the current OppCountry (21
					// in the case above) and secondOtherTeam2 takes _firstTimeOppTeam. The last
					// opponent, 23, moves into OppCountry.
					TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
					TournamentControll.instance.secondOtherTeam2 = TournamentControll.instance._firstTimeOppTeam;
					PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry2"));
					_screenManager.LoadScreen("MainMenuScreen1");
				}
				else
				{
					
				}
				// This runs for every match count, including counts that load no screen.
				// ScreenManager makes the next screen no earlier than the end of this frame, so
				// this call comes before that screen exists.
				TournamentControll.instance.SetGameStatus();
			}
			
		}
	}
}
