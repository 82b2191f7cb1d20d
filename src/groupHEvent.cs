/*
 * Runs the group of countries 28 to 31 and sets up who the player meets in it. On start, the
 * player's row gets a glow texture. Scene 2 then copies win, loss, points and goal-difference
 * figures from TournamentControll.instance into the table, and scene 0 stores a random opponent
 * order in PlayerPrefs. The Next handler consumes that order one match at a time, noting the pair
 * not facing the player before SetGameStatus runs.
 */
using UnityEngine;

/// <summary>
/// Fields Cn map to country 27 + n, so C1 shows 28 and C4 shows 31. Scene 2 writes to all of them.
/// </summary>
public class GroupHEvent : GUIItemsManager {

    /// <summary>
    /// The match-count column repeats _playerMatchCount in all four rows.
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

    /// <summary>
    /// Only the first field here carries the name C1GDpPoints; the rest drop the p.
    /// </summary>
    public GUIText C1GDpPoints;
    public GUIText C2GDPoints;
    public GUIText C3GDPoints;
    public GUIText C4GDPoints;

    public GUIText C1PtsPoints;
    public GUIText C2PtsPoints;
    public GUIText C3PtsPoints;
    public GUIText C4PtsPoints;

    /// <summary>
    /// The index is the selected country minus 28. Four entries are required, since a selection of
    /// 31 touches _glowObject[3].
    /// </summary>
    public Transform[] _glowObject;
    public Texture2D _tex;

	// Use this for initialization
	void Start ()
    {
        Init();

        int _selectedCountry = PlayerPrefs.GetInt("SelectedCountry");

        // Selections such as 24 or 5 hit no case and leave every row unlit.
        switch (_selectedCountry)
        {
            case 28:
                _glowObject[0].transform.guiTexture.texture = _tex;
                break;
            case 29:
                _glowObject[1].transform.guiTexture.texture = _tex;
                break;
            case 30:
                _glowObject[2].transform.guiTexture.texture = _tex;
                break;
            case 31:
                _glowObject[3].transform.guiTexture.texture = _tex;
                break;
        }

        // Reading _currentCountry[28] through [31] needs the tournament instance present and at
        // least 32 entries. Scenes 2 and 0 are exclusive, so only one of the two blocks runs.
        if (Application.loadedLevel == 2)
        {
            int _playerMatchCount = TournamentControll.instance._playerMatchCount;

            C1MpPoints.text = _playerMatchCount.ToString();
            C2MpPoints.text = _playerMatchCount.ToString();
            C3MpPoints.text = _playerMatchCount.ToString();
            C4MpPoints.text = _playerMatchCount.ToString();

            C1WpPoints.text = TournamentControll.instance._currentCountry[28]._winCount.ToString();
            C2WpPoints.text = TournamentControll.instance._currentCountry[29]._winCount.ToString();
            C3WpPoints.text = TournamentControll.instance._currentCountry[30]._winCount.ToString();
            C4WpPoints.text = TournamentControll.instance._currentCountry[31]._winCount.ToString();

            C1LpPoints.text = TournamentControll.instance._currentCountry[28]._loseCount.ToString();
            C2LpPoints.text = TournamentControll.instance._currentCountry[29]._loseCount.ToString();
            C3LpPoints.text = TournamentControll.instance._currentCountry[30]._loseCount.ToString();
            C4LpPoints.text = TournamentControll.instance._currentCountry[31]._loseCount.ToString();

            C1PtsPoints.text = TournamentControll.instance._currentCountry[28]._ptsPoint.ToString();
            C2PtsPoints.text = TournamentControll.instance._currentCountry[29]._ptsPoint.ToString();
            C3PtsPoints.text = TournamentControll.instance._currentCountry[30]._ptsPoint.ToString();
            C4PtsPoints.text = TournamentControll.instance._currentCountry[31]._ptsPoint.ToString();

            C1GDpPoints.text = TournamentControll.instance._currentCountry[28]._goalDiff.ToString();
            C2GDPoints.text = TournamentControll.instance._currentCountry[29]._goalDiff.ToString();
            C3GDPoints.text = TournamentControll.instance._currentCountry[30]._goalDiff.ToString();
            C4GDPoints.text = TournamentControll.instance._currentCountry[31]._goalDiff.ToString();
        }

        // Every branch leaves OppCountry, OppCountry1 and OppCountry2 as the three members besides
        // the player, with OppCountry1 below OppCountry2. The Next handler depends on that
        // ordering.
        if (Application.loadedLevel == 0) 
        {
            if (PlayerPrefs.GetInt("SelectedCountry") == 28)
            {
                // The upper bound 32 is exclusive, giving 29, 30 or 31 with equal chance.
                int randomTeam = Random.Range(29, 32);

                PlayerPrefs.SetInt("OppCountry", randomTeam);

                switch (randomTeam)
                {
                    case 29:
                        PlayerPrefs.SetInt("OppCountry1", 30);
                        PlayerPrefs.SetInt("OppCountry2", 31);
                        break;

                    case 30:
                        PlayerPrefs.SetInt("OppCountry1", 29);
                        PlayerPrefs.SetInt("OppCountry2", 31);
                        break;

                    case 31:
                        PlayerPrefs.SetInt("OppCountry1", 29);
                        PlayerPrefs.SetInt("OppCountry2", 30);
                        break;
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 29)
            {
                // The draw is uneven: 28 on heads with chance 1/2, otherwise 30 or 31 at 1/4 each.
                int coinFlip = Random.Range(0, 2);

                if (coinFlip == 0)
                {
                    PlayerPrefs.SetInt("OppCountry", 28);
                    PlayerPrefs.SetInt("OppCountry1", 30);
                    PlayerPrefs.SetInt("OppCountry2", 31);
                }

                if (coinFlip == 1)
                {
                    int _randomTeam = Random.Range(30, 32);

                    PlayerPrefs.SetInt("OppCountry", _randomTeam);

                    switch (_randomTeam)
                    {
                        case 30:
                            PlayerPrefs.SetInt("OppCountry1", 28);
                            PlayerPrefs.SetInt("OppCountry2", 31);
                            break;

                        case 31:
                            PlayerPrefs.SetInt("OppCountry1", 28);
                            PlayerPrefs.SetInt("OppCountry2", 30);
                            break;
                    }
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 30)
            {
                int coinFlip = Random.Range(0, 2);

                if (coinFlip == 0)
                {
                    // This picks 28 or 29, each 1/4 overall, since heads itself has chance 1/2.
                    int _randomTeam = Random.Range(28, 30);//28,29
                    PlayerPrefs.SetInt("OppCountry", _randomTeam);

                    switch (_randomTeam)
                    {
                        case 28:
                            PlayerPrefs.SetInt("OppCountry1", 29);
                            PlayerPrefs.SetInt("OppCountry2", 31);
                            break;

                        case 29:
                            PlayerPrefs.SetInt("OppCountry1", 28);
                            PlayerPrefs.SetInt("OppCountry2", 31);
                            break;
                    }
                }

                if (coinFlip == 1)
                {
                    PlayerPrefs.SetInt("OppCountry", 31);
                    PlayerPrefs.SetInt("OppCountry1", 28);
                    PlayerPrefs.SetInt("OppCountry2", 29);
                }
            }
            else
            {
                // Any SelectedCountry that is not 28, 29 or 30 lands here, including 31, and picks
                // 28, 29 or 30 evenly.
                int randomTeam = Random.Range(28, 31);

                PlayerPrefs.SetInt("OppCountry", randomTeam);

                switch (randomTeam)
                {
                    case 28:
                        PlayerPrefs.SetInt("OppCountry1", 29);
                        PlayerPrefs.SetInt("OppCountry2", 30);
                        break;

                    case 29:
                        PlayerPrefs.SetInt("OppCountry1", 28);
                        PlayerPrefs.SetInt("OppCountry2", 30);
                        break;

                    case 30:
                        PlayerPrefs.SetInt("OppCountry1", 28);
                        PlayerPrefs.SetInt("OppCountry2", 29);
                        break;
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Nothing happens until meState is Settled and _screenManager is set. Back leaves for the menu
    /// screen in scene 0 and reloads scene 0 elsewhere.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
            if (item.name == "Back")
            {
                if (Application.loadedLevel == 0)
                {
                    _screenManager.LoadScreen("NewMainMenuScreen11");
                }
                else
                {
                    Application.LoadLevel(0);
                }
            }

            if (item.name == "Next" && Application.loadedLevel == 0)
            {
                PlayerPrefs.SetInt("Mode", 1);
                _screenManager.LoadScreen("LoadingScreen1");
            }

            if (item.name == "Next" && Application.loadedLevel == 2)
            {
                PlayerPrefs.SetInt("Mode", 1);

                // Both tournament fields are taken from the keys before OppCountry is replaced.
                // The stored pair then excludes the next opponent: player 28 with draw 30, 29, 31
                // stores 30 and 31 and plays 29 next.
                if (TournamentControll.instance._playerMatchCount == 1)
                {
                    TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
                    TournamentControll.instance.secondOtherTeam2 = PlayerPrefs.GetInt("OppCountry2");
                    PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry1"));
                    _screenManager.LoadScreen("MainMenuScreen1");
                }
                else if (TournamentControll.instance._playerMatchCount == 2)
                {
                    TournamentControll.instance.secondOtherTeam1 = PlayerPrefs.GetInt("OppCountry");
                    TournamentControll.instance.secondOtherTeam2 = TournamentControll.instance._firstTimeOppTeam;
                    PlayerPrefs.SetInt("OppCountry", PlayerPrefs.GetInt("OppCountry2"));
                    _screenManager.LoadScreen("MainMenuScreen1");
                }

                // This runs on every Next in scene 2, even when the match count is neither 1 nor 2
                // and no screen is loaded.
                TournamentControll.instance.SetGameStatus();
            }
        }
    }
}
