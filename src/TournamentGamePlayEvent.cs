/*
 * Runs the screen shown during a tournament match. Start shows both teams' flags, chosen by the
 * country indices saved in PlayerPrefs, and paints five shot markers for each side from the
 * goal-count arrays in TournamentControll. Each frame, Update checks the _tie and _won flags; once
 * the wait measured from Start has passed, it records the result or loads the next screen. That
 * screen is picked from TournamentControll's stage flags and the player's country index. Update
 * also turns the pause button on and off by following GameManaging's shot flag, and
 * OnSelectedEvent sends button presses to the pause, main menu and table screens.
 */
using UnityEngine;

public class TournamentGamePlayEvent : GUIItemsManager {
	public GUITexture[] _aiChance;
	public GUITexture[] _playerChance;

	// Chance Images
	public Texture2D _alpha;
	public Texture2D _hit;
	public Texture2D _green;

	// Challengers Name
	public GUIText _playerTeamName;
	public GUIText _OppTeamName;

	// New variables
	int mselectedCountry;
	/// <summary>
	/// Set in Start, so it is null until a TournamentGamePlayEvent has started, and each later
	/// Start replaces it.
	/// </summary>
	public static TournamentGamePlayEvent instance;

	public GUIItemButton _PauseButton;
	bool mpauseEnabled = false;

	public Texture2D[] _falsgImage;
	public GUITexture _playerFlag;
	public GUITexture _aiFlag;

	public bool _won;
	/// <summary>
	/// Holds the time at Start. Update measures both _delay and the 0.2 s final-loss wait from this
	/// moment, not from when _won or _tie was set.
	/// </summary>
	float mtime;
	public float _delay;

	public bool _wonmatch;
	public bool _tie;

	public Texture2D _default;

	// Start is called before the first frame update
	void Start() {
		instance = this;

		Init();

		if (_wonmatch == true) {
		}

		// The player's country index picks the group table in blocks of four. For example, 13
		// falls in 12 to 15, which gives GROUPD; an index of 32 or more matches no group.
		mselectedCountry = PlayerPrefs.GetInt("SelectedCountry");
		mtime = Time.time;

		// When ToStates is 1, markers 4 down to 0 are reset to the blank texture.
		// ChangeColorPlayer and ChangeAiColor run after it, so any recorded shot still repaints
		// its marker.
		if (PlayerPrefs.GetInt("ToStates") == 1) {
			// Both loops read indices 4 to 0, so each marker array needs at least five slots, even
			// if some of them are null.
			for (int I = 4; I >= 0; I--) {
				if (_aiChance[I] != null) {
					_aiChance[I].guiTexture.texture = _alpha;
				}
			}
			for (int I = 4; I >= 0; I--) {
				if (_playerChance[I] != null) {
					_playerChance[I].guiTexture.texture = _alpha;
				}
			}
		}

		if (_PauseButton != null) {
			// The button starts disabled; Update enables it only while a player shot is in
			// progress.
			_PauseButton.setDisabled(true);
		}

		if (_playerFlag != null) {
			// The flag array is indexed straight by the saved country, so that value must fit
			// inside _teamFlag.
			_playerFlag.texture = TournamentControll.instance._teamFlag[PlayerPrefs.GetInt("SelectedCountry")];
		}

		if (_aiFlag != null) {
			_aiFlag.texture = TournamentControll.instance._teamFlag[PlayerPrefs.GetInt("OppCountry")];
		}

		ChangeColorPlayer();
		ChangeAiColor();
	}

	// Update is called once per frame
	void Update() {
		// Clearing _tie first makes this handoff run once: it records the game status and the tie
		// status, then goes back to MainMenuScreen1.
		if (_tie == true && Time.time - mtime > _delay && _tie) {
			_tie = false;
			TournamentControll.instance.SetGameStatus();
			TournamentControll.instance.SetGameTieStatus();
			_screenManager.LoadScreen("MainMenuScreen1");
		}

		if (_won == true) {
			// After a lost final, level 0 is reloaded 0.2 s after Start whatever _delay is; this
			// branch leaves _won set.
			if (Time.time - mtime > 0.2f && TournamentControll.instance._finalmatchLost == true) {
				Application.LoadLevel(0);
			}

			if (Time.time - mtime > _delay && _won == true && TournamentControll.instance._finalmatchLost == false) {
				// Clearing _won makes the stage routing below run only once.
				_won = false;

				// The group-table check below does not test _goMainMenu, so it can also call
				// LoadScreen in this same frame.
				if (TournamentControll.instance._goMainMenu == true) {
					_screenManager.LoadScreen("Failed");
				}

				// This is the group stage: fewer than 3 matches played and no qualify or final-win
				// flag set.
				if (TournamentControll.instance._playerMatchCount < 3 && TournamentControll.instance._myTeamqualify == false && TournamentControll.instance._semifinalQualify == false && TournamentControll.instance._finalQualify == false && TournamentControll.instance._finalWin == false) {
					if (mselectedCountry < 4) { _screenManager.LoadScreen("GROUPA"); }
					;

					if (mselectedCountry >= 4 && mselectedCountry < 8) {
						_screenManager.LoadScreen("GROUPB");
					}

					if (mselectedCountry >= 8 && mselectedCountry < 12) {
						_screenManager.LoadScreen("GROUPC");
					}

					if (mselectedCountry >= 12 && mselectedCountry < 16) {
						_screenManager.LoadScreen("GROUPD");
					}

					if (mselectedCountry >= 16 && mselectedCountry < 20) {
						_screenManager.LoadScreen("GROUPE");
					}

					if (mselectedCountry >= 20 && mselectedCountry < 24) {
						_screenManager.LoadScreen("GROUPF");
					}

					if (mselectedCountry >= 24 && mselectedCountry < 28) {
						_screenManager.LoadScreen("GROUPG");
					}

					if (mselectedCountry >= 28 && mselectedCountry < 32) {
						_screenManager.LoadScreen("GROUPH");
					}
				}

				// Later stages all lead to QualifyTeamGroup, unless _goMainMenu is set.
				// _myTeamqualify is checked first, and the semifinal and final flags only when it
				// is false.
				if (TournamentControll.instance._myTeamqualify && !TournamentControll.instance._goMainMenu) {
					_screenManager.LoadScreen("QualifyTeamGroup");
				}

				else {
					if (TournamentControll.instance._semifinalQualify && !TournamentControll.instance._goMainMenu) {
						_screenManager.LoadScreen("QualifyTeamGroup");
					}

					if (TournamentControll.instance._finalQualify && !TournamentControll.instance._goMainMenu) {
						_screenManager.LoadScreen("QualifyTeamGroup");
					}
				}
			}
		}

		// mpauseEnabled records whether pause was enabled for the current shot. When the shot flag
		// clears, pause is disabled again and _afterPopOver is set, which keeps it off after that.
		if (mpauseEnabled == true && GameManaging.instance._playerchanceHit == false) {
			TournamentControll.instance._afterPopOver = true;
			_PauseButton.setDisabled(true);
			mpauseEnabled = false;
		}

		// Pause turns on only while a shot is in progress, after _firstTimeMainmenucall is set and
		// before _afterPopOver has been set.
		if (mpauseEnabled == false && GameManaging.instance._playerchanceHit == true && TournamentControll.instance._firstTimeMainmenucall == true && TournamentControll.instance._afterPopOver == false) {
			_PauseButton.setDisabled(false);
			mpauseEnabled = true;
		}

		// Input Key Handle...
		checkUserButtonInput();
	}

	//-------------------------------------------------------------------------

	public override void OnSelectedEvent(GUIItem item) {
		// Selections are acted on only once the screen has settled and has a screen manager.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null) {
			if (item.name == "Pause") {
				// The game is paused before Resume1 is loaded on top of it.
				EventManaging.instance.GamePause();
				_screenManager.LoadScreen("Resume1");
			}

			if (item.name == "MainMenu") {
				Application.LoadLevel(0);
			}

			// Uses the same group rule as Update: fewer than 3 matches and no qualify or final
			// flag, with mselectedCountry picking the group in blocks of four.
			if (item.name == "Table1" && TournamentControll.instance._playerMatchCount < 3 && TournamentControll.instance._myTeamqualify == false && TournamentControll.instance._semifinalQualify == false && TournamentControll.instance._finalQualify == false && TournamentControll.instance._finalWin == false) {
				if (mselectedCountry < 4) { _screenManager.LoadScreen("GROUPA"); }
				;

				if (mselectedCountry >= 4 && mselectedCountry < 8) {
					_screenManager.LoadScreen("GROUPB");
				}

				if (mselectedCountry >= 8 && mselectedCountry < 12) {
					_screenManager.LoadScreen("GROUPC");
				}

				if (mselectedCountry >= 12 && mselectedCountry < 16) {
					_screenManager.LoadScreen("GROUPD");
				}

				if (mselectedCountry >= 16 && mselectedCountry < 20) {
					_screenManager.LoadScreen("GROUPE");
				}

				if (mselectedCountry >= 20 && mselectedCountry < 24) {
					_screenManager.LoadScreen("GROUPF");
				}

				if (mselectedCountry >= 24 && mselectedCountry < 28) {
					_screenManager.LoadScreen("GROUPG");
				}

				if (mselectedCountry >= 28 && mselectedCountry < 32) {
					_screenManager.LoadScreen("GROUPH");
				}
			}

			if (item.name == "Table1" && TournamentControll.instance._playerMatchCount == 3 && TournamentControll.instance._myTeamqualify == false) {
			}

			// When _myTeamqualify is set, the semifinal and final checks in the else branch are
			// skipped.
			if (item.name == "Table1" && TournamentControll.instance._myTeamqualify) {
				_screenManager.LoadScreen("QualifyTeamGroup");
			}

			else {
				if (item.name == "Table1" && TournamentControll.instance._semifinalQualify) {
					_screenManager.LoadScreen("QualifyTeamGroup");
				}

				if (item.name == "Table1" && TournamentControll.instance._finalQualify) {
					_screenManager.LoadScreen("QualifyTeamGroup");
				}
			}
		}

		// This check sits outside the settled guard, so Table11 acts even while the screen is
		// still animating. It takes the same steps as the tie handoff in Update.
		if (item.name == "Table11") {
			TournamentControll.instance.SetGameStatus();
			TournamentControll.instance.SetGameTieStatus();
			_screenManager.LoadScreen("MainMenuScreen1");
		}
	}

	//-------------------------------------------------------------------------

	public override void OnBackButton() {
		// A result screen moves on by itself; the back key does not pause over it.
		if (_won || _tie) return;
		// Pauses in the same way as the Pause button, but without waiting for the settled state.
		EventManaging.instance.GamePause();
		_screenManager.LoadScreen("Resume1");
	}

	//-------------------------------------------------------------------------

	public override void OnEntryAnimationCompleted() {
		// A full-screen ad is requested only on the screens named TournaMentLose or TournaMentWon,
		// and only after their entry animation has finished.
		if (transform.name.Equals("TournaMentLose") || transform.name.Equals("TournaMentWon")) {
			// Send Request to Ads...
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, string.Empty, null);
		}
	}
	//-------------------------------------------------------------------------

	public void ChangeColorPlayer() {
		// A goal count of 1 paints _hit and 2 paints _green; any other value leaves the marker as
		// it was, for example blank after the reset in Start.
		for (int i = 0; i < 5; i++) {
			if (_playerChance[i] != null) {
				if (TournamentControll.instance._playerGoalCountNo[i] == 1) {
					_playerChance[i].guiTexture.texture = _hit;
				}
				else if (TournamentControll.instance._playerGoalCountNo[i] == 2) {
					_playerChance[i].guiTexture.texture = _green;
				}
			}
		}
	}
	//-------------------------------------------------------------------------

	public void ChangeAiColor() {
		// Uses the same 1 and 2 mapping as ChangeColorPlayer, but reads the AI side's counts and
		// markers.
		for (int i = 0; i < 5; i++) {
			if (_aiChance[i] != null) {
				if (TournamentControll.instance._aigoalCountNo[i] == 1) {
					_aiChance[i].guiTexture.texture = _hit;
				}
				else if (TournamentControll.instance._aigoalCountNo[i] == 2) {
					_aiChance[i].guiTexture.texture = _green;
				}
			}
		}
	}
	//-------------------------------------------------------------------------

	public void PlayerMissed() // Player Missed... hit = 1, green = 2...
	{
	}

	//-------------------------------------------------------------------------

	public void PlayerGoal() {
	}

	//-------------------------------------------------------------------------

	public void AiMissed() {
	} //-------------------------------------------------------------------------

	// Ai Goal...
	public void AoGoal() {
	}

	//-------------------------------------------------------------------------
}
