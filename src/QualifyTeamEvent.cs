/*
 * Shows tournament bracket flags and moves the player on to their next match. Start fills the
 * quarter-final flags from TournamentControll's team ids, and fills the semi-final, final and
 * winner flags when the matching stage flags are set. The Next button, or Update once _quat is
 * true and _delay seconds have passed since Start, finds the player's pairing in the current
 * stage. It then stores the partner as OppCountry, loads MainMenuScreen1 and calls SetGameStatus;
 * both paths act only when scene 2 is loaded.
 */
using UnityEngine;

public class QualifyTeamEvent : GUIItemsManager {
	
	/// <summary>
	/// Eight quarter-final flags, four semi-final flags and two final flags, filled by index from
	/// the matching TournamentControll arrays.
	/// </summary>
	public GUITexture[] _qTeam;
	public GUITexture[] _sTeam;
	public GUITexture[] _fiTeam;
	public GUIText[] _team;
	public GUIText[] _semiTeam;
	public GUIText[] _finalTeam;
	public GUIText _finalWinTeam;
	public GUITexture _finalWinTeamImage;
	
	
	/// <summary>
	/// Time.time at Start; the automatic advance waits until _delay seconds past it.
	/// </summary>
	float mtime;
	public float _delay;
	/// <summary>
	/// Enables the automatic advance. Start clears it, so it takes effect only when set afterwards,
	/// and Update clears it again after one advance.
	/// </summary>
	public bool _quat;
	// Use this for initialization
	void Start ()
	{
		Init();
		mtime = Time.time;
		// Each team id in _qualifyQTeamName indexes _teamFlag, so the first eight ids need to be
		// valid flag indices.
		for(int i =0;i< 8;i++)
		{
			_qTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._qualifyQTeamName[i]];
		}
		if(TournamentControll.instance._semifinalQualify)
		{
			for(int i =0;i< 4;i++)
			{
				_sTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._quaSfTeamName[i]];
			}
		}
		// The final and win stages also refill the semi-final flags, so earlier rounds stay
		// displayed.
		if(TournamentControll.instance._finalQualify)
		{
			for(int i =0;i< 4;i++)
			{
				_sTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._quaSfTeamName[i]];
			}
			for(int i =0;i< 2;i++)
			{
				_fiTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._finalTeam[i]];
			}
		}
		
		if(TournamentControll.instance._finalWin)
		{
			for(int i =0;i< 4;i++)
			{
				_sTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._quaSfTeamName[i]];
			}
			for(int i =0;i< 2;i++)
			{
				_fiTeam[i].texture = TournamentControll.instance._teamFlag[TournamentControll.instance._finalTeam[i]];
			}
			// The winner image shows the player's own team flag.
			_finalWinTeamImage.texture = TournamentControll.instance._teamFlag[TournamentControll.instance._playerTeam];
		}
		
		_quat = false;
	}
	
	
	void Update () 
	{
		// Checked every frame: the advance needs _quat set, the delay elapsed and scene 2 loaded.
		if(_quat && Time.time - mtime > _delay)
		{
			if(Application.loadedLevel == 2)
			{
				if(_quat)
				{
					// Cleared before loading so the advance runs once.
					_quat = false;
					// Stages are tried in the order quarter-final, semi-final, final; the first
					// flag that is set decides which array is searched.
					if(TournamentControll.instance._myTeamqualify)
					{
						// Positions pair up as 0-1, 2-3, 4-5 and 6-7, and the opponent is the
						// other team in the player's pair; for example, a player at index 5 stores
						// index 4's id as OppCountry.
						if(TournamentControll.instance._qualifyQTeamName[0] == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[1]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[1]  == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[0]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[2] ==TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[3]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[3]  == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[2]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[4] ==TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[5]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[5]  == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[4]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._qualifyQTeamName[6] ==TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[7]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else 
						{
							// Reached for position 7 and also when the player matches none of
							// positions 0 to 6, storing position 6.
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[6]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
					}
					///Semi FInal
					else if(TournamentControll.instance._semifinalQualify)
					{
						// Semi-final pairs are 0-1 and 2-3; the final branch below stores the
						// other of the two finalists.
						if(TournamentControll.instance._quaSfTeamName[0] == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[1]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._quaSfTeamName[1]  == TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[0]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else if(TournamentControll.instance._quaSfTeamName[2] ==TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[3]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else 
						{
							// Reached for position 3 and for any player not found at positions 0
							// to 2.
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[2]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						
					}
					///Final
					else if(TournamentControll.instance._finalQualify)
					{
						if(TournamentControll.instance._finalTeam[0] ==TournamentControll.instance._playerTeam)
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._finalTeam[1]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
						else 
						{
							PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._finalTeam[0]);	
							_screenManager.LoadScreen("MainMenuScreen1");
						}
					}
					// SetGameStatus runs after the opponent is chosen, and also when no stage flag
					// is set and no screen is loaded.
					TournamentControll.instance.SetGameStatus();
				}
			}
		}
	}
	
	public  override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			if(_screenManager != null)
			{
				// Back reloads scene 0 directly rather than going through the screen manager.
				if(item.name == "Back")
				{
					Application.LoadLevel(0);
				}
				// Next performs the same opponent selection as the timed advance in Update,
				// without the delay or the _quat flag.
				if(item.name == "Next" )
				{
					if(Application.loadedLevel == 2)
					{
						if(TournamentControll.instance._myTeamqualify)
						{
							if(TournamentControll.instance._qualifyQTeamName[0] == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[1]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[1]  == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[0]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[2] ==TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[3]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[3]  == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[2]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[4] ==TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[5]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[5]  == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[4]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._qualifyQTeamName[6] ==TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[7]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else 
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._qualifyQTeamName[6]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
						}
						///Semi FInal
						else if(TournamentControll.instance._semifinalQualify)
						{
							if(TournamentControll.instance._quaSfTeamName[0] == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[1]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._quaSfTeamName[1]  == TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[0]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else if(TournamentControll.instance._quaSfTeamName[2] ==TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[3]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else 
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._quaSfTeamName[2]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							
						}
						///Final
						else if(TournamentControll.instance._finalQualify)
						{
							if(TournamentControll.instance._finalTeam[0] ==TournamentControll.instance._playerTeam)
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._finalTeam[1]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
							else 
							{
								PlayerPrefs.SetInt("OppCountry",TournamentControll.instance._finalTeam[0]);	
								_screenManager.LoadScreen("MainMenuScreen1");				
							}
						}
						
						// Called once the opponent is stored, as in Update.
						TournamentControll.instance.SetGameStatus();
					}
				}
			}
		}
	}
}
