/*
 * Shows the group of countries 24 to 27 and moves the player through its three group matches.
 * Start highlights the player's row, then acts by scene. In scene 2 it fills the standings from
 * TournamentControll.instance. In scene 0 it draws the order of the three other members into
 * PlayerPrefs keys OppCountry, OppCountry1 and OppCountry2. OnSelectedEvent later reads those keys
 * on Next, moves the next opponent into OppCountry and stores the other pair on the tournament
 * object before calling SetGameStatus.
 */
using UnityEngine;

/// <summary>
/// Row Cn in each column belongs to country 23 + n, so C1 is 24 and C4 is 27. Start writes every
/// text field in scene 2, so all of them must be assigned there.
/// </summary>
public class GroupGEvent : GUIItemsManager
{
    /// <summary>
    /// Every row of this column gets the same value, the player's match count, not a figure per
    /// country.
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
    /// The first goal-difference field is named C1GDpPoints, unlike the other three.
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
    /// Indexed by the selected country minus 24, so it needs four entries. For example, a selection
    /// of 26 retextures _glowObject[2].
    /// </summary>
    public Transform[] _glowObject;
    public Texture2D _tex;

	// Use this for initialization
	void Start ()
    {
        Init();

        int _selectedCountry = PlayerPrefs.GetInt("SelectedCountry");

        // A value outside 24–27 matches no case, so no row is highlighted.
        switch (_selectedCountry)
        {
            case 24:
                _glowObject[0].transform.guiTexture.texture = _tex;
                break;
            case 25:
                _glowObject[1].transform.guiTexture.texture = _tex;
                break;
            case 26:
                _glowObject[2].transform.guiTexture.texture = _tex;
                break;
            case 27:
                _glowObject[3].transform.guiTexture.texture = _tex;
                break;
        }

        // This needs TournamentControll.instance to exist and _currentCountry to hold at least 28
        // entries. The scene checks exclude each other, so the standings and the opponent draw
        // never both run.
        if (Application.loadedLevel == 2)
        {
            int _playerMatchCount = TournamentControll.instance._playerMatchCount;

            C1MpPoints.text = _playerMatchCount.ToString();
            C2MpPoints.text = _playerMatchCount.ToString();
            C3MpPoints.text = _playerMatchCount.ToString();
            C4MpPoints.text = _playerMatchCount.ToString();

            C1WpPoints.text = TournamentControll.instance._currentCountry[24]._winCount.ToString();
            C2WpPoints.text = TournamentControll.instance._currentCountry[25]._winCount.ToString();
            C3WpPoints.text = TournamentControll.instance._currentCountry[26]._winCount.ToString();
            C4WpPoints.text = TournamentControll.instance._currentCountry[27]._winCount.ToString();

            C1LpPoints.text = TournamentControll.instance._currentCountry[24]._loseCount.ToString();
            C2LpPoints.text = TournamentControll.instance._currentCountry[25]._loseCount.ToString();
            C3LpPoints.text = TournamentControll.instance._currentCountry[26]._loseCount.ToString();
            C4LpPoints.text = TournamentControll.instance._currentCountry[27]._loseCount.ToString();

            C1PtsPoints.text = TournamentControll.instance._currentCountry[24]._ptsPoint.ToString();
            C2PtsPoints.text = TournamentControll.instance._currentCountry[25]._ptsPoint.ToString();
            C3PtsPoints.text = TournamentControll.instance._currentCountry[26]._ptsPoint.ToString();
            C4PtsPoints.text = TournamentControll.instance._currentCountry[27]._ptsPoint.ToString();

            C1GDpPoints.text = TournamentControll.instance._currentCountry[24]._goalDiff.ToString();
            C2GDPoints.text = TournamentControll.instance._currentCountry[25]._goalDiff.ToString();
            C3GDPoints.text = TournamentControll.instance._currentCountry[26]._goalDiff.ToString();
            C4GDPoints.text = TournamentControll.instance._currentCountry[27]._goalDiff.ToString();
        }

        // In every branch OppCountry is the first opponent, and OppCountry1 and OppCountry2 are
        // the other two in ascending order. Together with the player they cover 24–27 once each,
        // which OnSelectedEvent relies on.
        if (Application.loadedLevel == 0)
        {
            if (PlayerPrefs.GetInt("SelectedCountry") == 24)
            {
                // Random.Range with ints excludes its upper bound, so 25, 26 and 27 each come up
                // with chance 1/3.
                int randomTeam = Random.Range(25, 28);

                PlayerPrefs.SetInt("OppCountry", randomTeam);

                switch (randomTeam)
                {
                    case 25:
                        PlayerPrefs.SetInt("OppCountry1", 26);
                        PlayerPrefs.SetInt("OppCountry2", 27);
                        break;

                    case 26:
                        PlayerPrefs.SetInt("OppCountry1", 25);
                        PlayerPrefs.SetInt("OppCountry2", 27);
                        break;

                    case 27:
                        PlayerPrefs.SetInt("OppCountry1", 25);
                        PlayerPrefs.SetInt("OppCountry2", 26);
                        break;
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 25)
            {
                // This is a two-stage draw. Heads gives 24 with chance 1/2, and tails splits 26
                // and 27 at 1/4 each.
                int coinFlip = Random.Range(0, 2);

                if (coinFlip == 0)
                {
                    PlayerPrefs.SetInt("OppCountry", 24);
                    PlayerPrefs.SetInt("OppCountry1", 26);
                    PlayerPrefs.SetInt("OppCountry2", 27);
                }

                if (coinFlip == 1)
                {
                    int _randomTeam = Random.Range(26, 28);

                    PlayerPrefs.SetInt("OppCountry", _randomTeam);

                    switch (_randomTeam)
                    {
                        case 26:
                            PlayerPrefs.SetInt("OppCountry1", 24);
                            PlayerPrefs.SetInt("OppCountry2", 27);
                            break;

                        case 27:
                            PlayerPrefs.SetInt("OppCountry1", 24);
                            PlayerPrefs.SetInt("OppCountry2", 26);
                            break;
                    }
                }
            }
            else if (PlayerPrefs.GetInt("SelectedCountry") == 26)
            {
                int coinFlip = Random.Range(0, 2);

                if (coinFlip == 0)
                {
                    // This gives 24 or 25, each at 1/4 overall, while tails below fixes 27 at 1/2.
                    int _randomTeam = Random.Range(24, 26);//24,25
                    PlayerPrefs.SetInt("OppCountry", _randomTeam);

                    switch (_randomTeam)
                    {
                        case 24:
                            PlayerPrefs.SetInt("OppCountry1", 25);
                            PlayerPrefs.SetInt("OppCountry2", 27);
                            break;

                        case 25:
                            PlayerPrefs.SetInt("OppCountry1", 24);
                            PlayerPrefs.SetInt("OppCountry2", 27);
                            break;
                    }
                }

                if (coinFlip == 1)
                {
                    PlayerPrefs.SetInt("OppCountry", 27);
                    PlayerPrefs.SetInt("OppCountry1", 24);
                    PlayerPrefs.SetInt("OppCountry2", 25);
                }
            }
            else
            {
                // Reached for 27 and for any other SelectedCountry value; it draws 24, 25 or 26 at
                // 1/3 each.
                int randomTeam = Random.Range(24, 27);

                PlayerPrefs.SetInt("OppCountry", randomTeam);

                switch (randomTeam)
                {
                    case 24:
                        PlayerPrefs.SetInt("OppCountry1", 25);
                        PlayerPrefs.SetInt("OppCountry2", 26);
                        break;

                    case 25:
                        PlayerPrefs.SetInt("OppCountry1", 24);
                        PlayerPrefs.SetInt("OppCountry2", 26);
                        break;

                    case 26:
                        PlayerPrefs.SetInt("OppCountry1", 24);
                        PlayerPrefs.SetInt("OppCountry2", 25);
                        break;
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Selections are ignored until the manager is Settled and has a screen manager.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
            if(item.name == "Back")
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

                // OppCountry must be read before it is overwritten below. The stored pair is then
                // the two members not facing the player next. For example, player 24 with draw 26,
                // 25, 27 stores 26 and 27 and makes 25 the next opponent.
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

                // This runs on every Next in scene 2. For match counts other than 1 or 2 no screen
                // loads, and only Mode and this call take effect.
                TournamentControll.instance.SetGameStatus();                
            }
        }
    }
}
