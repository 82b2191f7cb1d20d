/*
 * Runs a penalty-shootout tournament for one player team against computer opponents, with group,
 * quarter-final, semi-final and final stages. Start reads the chosen teams from PlayerPrefs and
 * fills the knockout bracket once. The kick methods then record each shot in the match counters,
 * the five-slot kick strips and the shared per-country table, and update the shootout display.
 * CheckWin settles a finished match: it awards points and goal difference, plays out the other
 * group fixture from its simulated kicks, advances the stage through PlayerMatchCount and loads a
 * result screen. SetGameStatus must run before each new match to clear the per-match counters and
 * re-read the opponent.
 */
using UnityEngine;

/// <summary>
/// Runs one penalty-shootout tournament: it builds the bracket once in Start, then tracks kicks,
/// group standings and stage changes across matches. Other scripts reach it through the static
/// instance field.
/// </summary>
public class TournamentControll : MonoBehaviour {
	
	/// <summary>
	/// Set by CheckWin after a knockout loss, and by PlayerMatchCount when the player fails to get
	/// out of the group; this class never clears it.
	/// </summary>
	public bool _goMainMenu;
	
	/// <summary>
	/// Stage of the player's next match. It starts at lmatch (0), becomes qmatch after the third
	/// match if the player qualifies, and semimatch and finalmatch after wins at match counts four
	/// and five.
	/// </summary>
	public eGameState _currentMatchState;
	
	/// <summary>
	/// Standings table indexed by team index, shared by the player, the current opponent and the
	/// two simulated group teams. SetGameStatus loops over 32 entries, so the array needs at least
	/// 32.
	/// </summary>
	public CountryStates[] _currentCountry;
		
	public enum eGameState{
		lmatch=0,
		qmatch,
		semimatch,
		finalmatch
	}
	
	/// <summary>
	/// Kicks each side gets this match: five after SetGameStatus, one for a tie-break (Start with
	/// ToStates set, or SetGameTieStatus), and three more for each DrawMatch call.
	/// </summary>
	public int _totalPlayerChance;
	
	public int _totalAiChance;
	
	public int _playerHitGoalCount;
	
	public int _playerMissHitCount;
	
	public int _aiHitGoalCount;
	
	public int _aiHitMissCount;
	
	/// <summary>
	/// Kicks taken so far, raised by PlayerChanceCount and AichanceCount and cleared by
	/// SetGameStatus.
	/// </summary>
	public int _payerChanceCount;
	
	public int _aiChanceCount;
	
	public ScreenManager _screen;
	
	public static TournamentControll instance;

	public string[]	_team;

	public Texture2D[] _teamFlag;
	
	/// <summary>
	/// Index of the player's team into _team, _flag, _goalKeeperImage and _currentCountry.
	/// </summary>
	public int _playerTeam;
	
	public string _playerTeamName;
	
	/// <summary>
	/// Matches the player has finished with a result, counted by PlayerMatchCount; a tie does not
	/// count. Three ends the group stage, and wins at four, five and six move the player to the
	/// semi-final, the final and the title.
	/// </summary>
	public int _playerMatchCount;
	
	public int _playerWinMatchCount;
	
	public int _aiWinMatchCount;
	
	public int _playerLoseMatchCount;
	
	public int _aiLoseMatchCount;
	
	/// <summary>
	/// Win and loss counters for the other group teams; nothing in this class reads or writes them.
	/// </summary>
	public int[] _currentGroupTeam;
	
	public int _firstOTeamWinCount;
	
	public int _secondOTeamWinCount;

	public int _thirdOTeamWinCount;
	
	public int _firstOTeamLoseCount;
	
	public int _secondOTeamLoseCount;

	public int _thirdOTeamLoseCount;

	/// <summary>
	/// Current opponent's team index, read from the OppCountry preference in Start and again in
	/// every SetGameStatus call.
	/// </summary>
	int mcurrentOppTeam;

	/// <summary>
	/// The two other group teams whose match runs in the background: PlayerHitGoalCount gives one
	/// of them a scored kick and the other a miss, and CheckWin decides their result.
	/// </summary>
	public int secondOtherTeam1;

	public int secondOtherTeam2;
	
	/// <summary>
	/// Keeps the opponent read in Start; SetGameStatus updates mcurrentOppTeam but never this
	/// field.
	/// </summary>
	public int _firstTimeOppTeam;

	public bool _myTeamqualify;

	void Start()
	{
		// This is assigned in Start, not Awake, so other scripts that read instance before this
		// object's Start has run will see null.
		instance		=	this;
		
		// CheckWin stores 1 under ToStates after a tie, so a scene that starts after a tied match
		// gives each side a single kick to settle it.
		if(PlayerPrefs.GetInt("ToStates")==1)
		{
			_totalPlayerChance	=	1;
			
			_totalAiChance		=	1;
		}
		// _team must hold an entry at the SelectedCountry index, or this throws before any bracket
		// is built.
		_playerTeamName			=	_team[PlayerPrefs.GetInt("SelectedCountry")];	
		
		_playerTeam				=	PlayerPrefs.GetInt("SelectedCountry");
		
		mcurrentOppTeam			=	PlayerPrefs.GetInt("OppCountry");
		
		_firstTimeOppTeam		=	mcurrentOppTeam;
		
		secondOtherTeam1		=	PlayerPrefs.GetInt("OppCountry1");
		
		secondOtherTeam2		=	PlayerPrefs.GetInt("OppCountry2");
		
		// Runs after the player and opponent indices are set, because it looks up flags by both.
		ChangeFlagMaterial();
		
		//qualify match 
		if(_playerTeam<4)
		{
			_qualifyQTeamName[0]	=	_playerTeam;
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			// Semi-final slot k is filled from quarter-final slots 2k and 2k+1, so a player in
			// block 0 or 1 takes slot 0 and each other slot gets one of its pair chosen by a coin
			// flip.
			_quaSfTeamName[0]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
		
		}else

		if(_playerTeam>=4 && _playerTeam<8)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	_playerTeam;
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			_quaSfTeamName[0]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
			
		}else
			
		if(_playerTeam>=8 && _playerTeam<12)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	_playerTeam;
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			// Blocks 2 and 3 feed semi-final slot 1. For example, _playerTeam 10 puts 10 in
			// _qualifyQTeamName[2] and _quaSfTeamName[1], while slot 0 takes team [0] or [1] and
			// slots 2 and 3 take [4] or [5] and [6] or [7].
			_quaSfTeamName[1]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
		}else

		if(_playerTeam>=12 && _playerTeam<16)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	_playerTeam;
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			_quaSfTeamName[1]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
		}else

		if(_playerTeam>=16 && _playerTeam<20)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	_playerTeam;
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			// Blocks 4 and 5 feed semi-final slot 2, so from here on the player's semi-final
			// opponent comes from slot 3.
			_quaSfTeamName[2]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
		}else

		if(_playerTeam>=20 && _playerTeam<24)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	_playerTeam;
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			_quaSfTeamName[2]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[3]			=	_qualifyQTeamName[6];
				break;
				
				case 1:
				_quaSfTeamName[3]			=	_qualifyQTeamName[7];
				break;
			}
		}else

		if(_playerTeam>=24 && _playerTeam<28)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	_playerTeam;
			
			_qualifyQTeamName[7]	=	Random.Range(28,31);
			
			// Blocks 6 and 7 feed semi-final slot 3, so slots 0, 1 and 2 are all drawn by coin
			// flip.
			_quaSfTeamName[3]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
		}else

		if(_playerTeam>=28)
		{
			_qualifyQTeamName[0]	=	Random.Range(0,4);
			
			_qualifyQTeamName[1]	=	Random.Range(4,8);
			
			_qualifyQTeamName[2]	=	Random.Range(8,12);
			
			_qualifyQTeamName[3]	=	Random.Range(12,16);
			
			_qualifyQTeamName[4]	=	Random.Range(16,20);
			
			_qualifyQTeamName[5]	=	Random.Range(20,24);
			
			_qualifyQTeamName[6]	=	Random.Range(24,28);
			
			_qualifyQTeamName[7]	=	_playerTeam;
			
			_quaSfTeamName[3]		=	_playerTeam;
				
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[0]			=	_qualifyQTeamName[0];
				break;
				
				case 1:
				_quaSfTeamName[0]			=	_qualifyQTeamName[1];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[1]			=	_qualifyQTeamName[2];
				break;
				
				case 1:
				_quaSfTeamName[1]			=	_qualifyQTeamName[3];
				break;
			}
			switch(Random.Range(0,2))
			{
				case 0:
				_quaSfTeamName[2]			=	_qualifyQTeamName[4];
				break;
				
				case 1:
				_quaSfTeamName[2]			=	_qualifyQTeamName[5];
				break;
			}
		}
		
		// Semi-final slots 0 and 1 make up the half that holds indices below 16. A player there
		// takes final slot 0 and meets the winner of slot 2 or 3; a player at 16 or above takes
		// slot 1 and meets slot 0 or 1. With _playerTeam 10 the final is 10 against
		// _quaSfTeamName[2] or [3].
		if(_playerTeam>=0 && _playerTeam<16)
		{
			_finalTeam[0]	=	_playerTeam;
			
			switch(Random.Range(0,2))
			{
				case 0:
				_finalTeam[1] = _quaSfTeamName[2];
				break;
				
				case 1:
				_finalTeam[1] = _quaSfTeamName[3];
				break;
			}
		}else
			
		{
			switch(Random.Range(0,2))
			{
				case 0:
				_finalTeam[0] = _quaSfTeamName[0];
				break;
				
				case 1:
				_finalTeam[0] = _quaSfTeamName[1];
				break;
			}
			
			_finalTeam[1] = _playerTeam;
		}
	}
	
	/// <summary>
	/// Eight quarter-final entrants, one per block of four team indices, filled by Start.
	/// </summary>
	public int[] _qualifyQTeamName;

	/// <summary>
	/// Four semi-final entrants; entry k comes from quarter-final entries 2k or 2k+1.
	/// </summary>
	public int[] _quaSfTeamName;
	
	public bool _semifinalQualify;
	
	/// <summary>
	/// Two finalists: entry 0 from the half below 16 and entry 1 from the half at 16 and above.
	/// </summary>
	public int[] _finalTeam;

	public bool _finalQualify;
	
	public bool	_finalWin;

	public Material _goalKeeperMaterial;

	public Texture[] _goalKeeperImage;
	
	public bool _firstTimeMainmenucall;
	void Update()
	{

	}
	
	public void PlayerChanceCount()
	{
		_payerChanceCount++;
	}
	
	public void AichanceCount()
	{
		_aiChanceCount++;
	}
	
	public bool _afterPopOver;

	/// <summary>
	/// Five-slot strip of the player's kicks: 0 not yet taken, 1 scored, 2 missed. Kicks after the
	/// fifth still raise the counter but are not written here.
	/// </summary>
	public int[] _playerGoalCountNo;

	public	int[]	_aigoalCountNo;

	/// <summary>
	/// Index of the player's next kick in _playerGoalCountNo; SetGameStatus sets it back to 0.
	/// </summary>
	int	mPlayercounter;

	int	mAiCounter;
	
	/// <summary>
	/// Records a scored player kick in the match total, the kick strip and the standings table,
	/// then moves the background group fixture on by one kick.
	/// </summary>
	public void PlayerHitGoalCount()
	{
		_playerHitGoalCount++;
		
		if(mPlayercounter<5)
		{
			_playerGoalCountNo[mPlayercounter]	=	1;  
		}
		
		mPlayercounter++;
		
		_currentCountry[_playerTeam]._hitCount++;
		
		// Each scored player kick gives one of the two other group teams a hit and the other a
		// miss at random; CheckWin later decides their match by these hit counts. A missed player
		// kick does not move that fixture.
		switch(Random.Range(0,2))
		{
		case 0:
			_currentCountry[secondOtherTeam1]._hitCount  = _currentCountry[secondOtherTeam1]._hitCount+1;
			
			_currentCountry[secondOtherTeam2]._misshitCount	=	_currentCountry[secondOtherTeam2]._misshitCount+1;
			break;
		case 1:
			_currentCountry[secondOtherTeam2]._hitCount = _currentCountry[secondOtherTeam2]._hitCount+1;
			
			_currentCountry[secondOtherTeam1]._misshitCount = _currentCountry[secondOtherTeam1]._misshitCount+1;
			
			break;
		}

		
		// The gameplay display may not exist in the scene, so the colour refresh only runs when
		// its instance is set.
		if(TournamentGamePlayEvent.instance!=null)
		{
			TournamentGamePlayEvent.instance.ChangeColorPlayer();
		}
	}
	
	/// <summary>
	/// Same as PlayerHitGoalCount for the opponent, writing to _aigoalCountNo and the opponent's
	/// table row, but with no background fixture step.
	/// </summary>
	public void AiHitGoalCount()
	{
		_aiHitGoalCount++;
		
		_currentCountry[mcurrentOppTeam]._hitCount++;
		
		if(mAiCounter<5)
		{
			_aigoalCountNo[mAiCounter]	=	1;
		}
		
		mAiCounter++;
		
		if(TournamentGamePlayEvent.instance!=null)
		{
			TournamentGamePlayEvent.instance.ChangeAiColor();
		}
	}
	
	/// <summary>
	/// Records a missed player kick: the counters go up, the strip slot gets 2, and the display
	/// refreshes.
	/// </summary>
	public void PlayerMissHitCount()
	{
		_playerMissHitCount++;
		
		_currentCountry[_playerTeam]._misshitCount++;
		
		if(mPlayercounter<5)
		{
			_playerGoalCountNo[mPlayercounter]	=	2;
		}
		
		mPlayercounter++;
		
		if(TournamentGamePlayEvent.instance!=null)
		{
			TournamentGamePlayEvent.instance.ChangeColorPlayer();
		}
	}
	
	public void AiMissHItCount()
	{
		_aiHitMissCount++;
		
		_currentCountry[mcurrentOppTeam]._misshitCount++;
		
		if(mAiCounter<5)
		{
			_aigoalCountNo[mAiCounter]	=	2;
		}
		
		mAiCounter++;
		
		if(TournamentGamePlayEvent.instance!=null)
		{
			TournamentGamePlayEvent.instance.ChangeAiColor();
		}
	}
	
	/// <summary>
	/// Gives each side three more kicks on top of its current total; for example, five becomes
	/// eight.
	/// </summary>
	public void DrawMatch()
	{
		_totalPlayerChance	=	_totalPlayerChance+3;
		
		_totalAiChance		=	_totalAiChance+3;
	}
	
	public bool _finalmatchLost;
	
	/// <summary>
	/// Settles the finished match by comparing goals. A win or loss updates the standings for both
	/// fixtures, counts the match, sets the stage flags and loads a screen. A tie only sets
	/// ToStates to 1 and loads the tie screen without counting the match.
	/// </summary>
	public void CheckWin()
	{
		if(_playerHitGoalCount>_aiHitGoalCount)
		{
			// Clears the tie marker so the next Start gives the normal kick count.
			PlayerPrefs.SetInt("ToStates",0);
			
			_playerWinMatchCount++;
			
			_currentCountry[_playerTeam]._winCount++;
			
			// A win is worth 3 points. For example, 4 goals against 2 gives the player +2 goal
			// difference and the opponent -2.
			_currentCountry[_playerTeam]._ptsPoint	=	_currentCountry[_playerTeam]._ptsPoint+3;
			
			_currentCountry[mcurrentOppTeam]._loseCount++;
			
			if(_playerHitGoalCount - _aiHitGoalCount>0)
			{
				_currentCountry[_playerTeam]._goalDiff=_currentCountry[_playerTeam]._goalDiff+(_playerHitGoalCount - _aiHitGoalCount);
			}else
			if(_currentCountry[_playerTeam]._goalDiff<0)
			{
				_currentCountry[_playerTeam]._goalDiff=0;
			}
			
			if(_playerHitGoalCount - _aiHitGoalCount>0)
			{
			_currentCountry[mcurrentOppTeam]._goalDiff=_currentCountry[mcurrentOppTeam]._goalDiff-(_playerHitGoalCount - _aiHitGoalCount);
			}else
			if(_currentCountry[mcurrentOppTeam]._goalDiff<0)
			{
				_currentCountry[mcurrentOppTeam]._goalDiff=0;
			}
			
			// The background fixture goes to the team with more simulated hits, and a level count
			// goes to secondOtherTeam1. For example, hits of 3 and 1 give team 1 three points and
			// +2 goal difference, and team 2 -2.
			if(_currentCountry[secondOtherTeam1]._hitCount>=_currentCountry[secondOtherTeam2]._hitCount)
			{
		
				_currentCountry[secondOtherTeam1]._winCount = _currentCountry[secondOtherTeam1]._winCount+1;
			
				_currentCountry[secondOtherTeam2]._loseCount=_currentCountry[secondOtherTeam2]._loseCount+1;
				
				_currentCountry[secondOtherTeam1]._ptsPoint	=	_currentCountry[secondOtherTeam1]._ptsPoint+3;
					
				if(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount>0)
				{
					_currentCountry[secondOtherTeam1]._goalDiff=_currentCountry[secondOtherTeam1]._goalDiff+(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount);
				}
				if(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount>0)
				{
					_currentCountry[secondOtherTeam2]._goalDiff=_currentCountry[secondOtherTeam2]._goalDiff-(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount);
				}
				
			}else
			{
				_currentCountry[secondOtherTeam2]._winCount = _currentCountry[secondOtherTeam2]._winCount+1;
			
				_currentCountry[secondOtherTeam1]._loseCount=_currentCountry[secondOtherTeam1]._loseCount+1;
				
				_currentCountry[secondOtherTeam2]._ptsPoint	=	_currentCountry[secondOtherTeam2]._ptsPoint+3;
					
				if(_currentCountry[secondOtherTeam2]._hitCount-_currentCountry[secondOtherTeam1]._hitCount>0)
				{
					_currentCountry[secondOtherTeam1]._goalDiff=_currentCountry[secondOtherTeam1]._goalDiff-(_currentCountry[secondOtherTeam2]._hitCount-_currentCountry[secondOtherTeam1]._hitCount);
				}
				if(_currentCountry[secondOtherTeam2]._hitCount-_currentCountry[secondOtherTeam1]._hitCount>0)
				{
					_currentCountry[secondOtherTeam2]._goalDiff=_currentCountry[secondOtherTeam2]._goalDiff+(_currentCountry[secondOtherTeam2]._hitCount-_currentCountry[secondOtherTeam1]._hitCount);
				}
			}
			
			// The match is counted before the stage checks below, so the count already includes
			// this win; a third-match count also runs the group qualification test inside
			// PlayerMatchCount.
			PlayerMatchCount();
			
			// The fourth match is the quarter-final, so a win here moves the player into the
			// semi-final; five and six are the semi-final and final.
			if(_playerMatchCount==4)
			{
				_myTeamqualify			=	false;
				
				_semifinalQualify		=	true;
				
				_currentMatchState	=	eGameState.semimatch;
			}else
			if(_playerMatchCount==5)
			{
				_myTeamqualify			=	false;
				
				_finalQualify			=	true;

				_semifinalQualify		=	false;

				_currentMatchState	=	eGameState.finalmatch;
			}else
			if(_playerMatchCount==6)
			{
				_myTeamqualify			=	false;

				_finalWin				=	true;
				
				_finalQualify			=	false;
				
				_semifinalQualify		=	false;
			}
			
			// _finalWin is set only at match count six, so only a final win loads the world cup
			// screen and shows the particle effect.
			if(_finalWin)
			{

				_screen.LoadScreen("WINWorldCup");
				_particleEfect.transform.gameObject.active	=	true;
			}else
			{
				_screen.LoadScreen("TournaMentWon");
			}
		}else
		if(_playerHitGoalCount<_aiHitGoalCount)
		{
			PlayerPrefs.SetInt("ToStates",0);

			_playerLoseMatchCount++;
			
			_currentCountry[_playerTeam]._loseCount++;
			
			_currentCountry[mcurrentOppTeam]._winCount++;
			
			// The opponent gets the 3 points. For example, 1 goal against 3 changes the player's
			// goal difference by -2 and the opponent's by +2.
			_currentCountry[mcurrentOppTeam]._ptsPoint	=	_currentCountry[mcurrentOppTeam]._ptsPoint+3;
			
			if(_aiHitGoalCount-_playerHitGoalCount>0)
			{
				_currentCountry[_playerTeam]._goalDiff=_currentCountry[_playerTeam]._goalDiff+(_playerHitGoalCount - _aiHitGoalCount);
			}
			if(_aiHitGoalCount-_playerHitGoalCount>0)
			{
				_currentCountry[mcurrentOppTeam]._goalDiff=_currentCountry[mcurrentOppTeam]._goalDiff+(_aiHitGoalCount - _playerHitGoalCount);
			}
			
			if(_currentCountry[secondOtherTeam1]._hitCount>=_currentCountry[secondOtherTeam2]._hitCount)
			{
				_currentCountry[secondOtherTeam1]._winCount	=	_currentCountry[secondOtherTeam1]._winCount+1;
			
				_currentCountry[secondOtherTeam1]._ptsPoint=_currentCountry[secondOtherTeam1]._ptsPoint+3;
				
				_currentCountry[secondOtherTeam2]._loseCount=_currentCountry[secondOtherTeam2]._loseCount+1;
				
				if(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount>0)
				{
					_currentCountry[secondOtherTeam1]._goalDiff=_currentCountry[secondOtherTeam1]._goalDiff+(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount);
				}
				
				if(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount>0)
				{
					_currentCountry[secondOtherTeam2]._goalDiff=_currentCountry[secondOtherTeam2]._goalDiff	-(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount);
				}
				
			}else
			{
				// In this branch both goal differences change with no sign check. For example,
				// hits of 1 and 3 change team 1 by -2 and team 2 by +2.
				_currentCountry[secondOtherTeam2]._winCount	=	_currentCountry[secondOtherTeam2]._winCount+1;
			
				_currentCountry[secondOtherTeam1]._loseCount=_currentCountry[secondOtherTeam1]._loseCount+1;
				
				_currentCountry[secondOtherTeam2]._ptsPoint	=	_currentCountry[secondOtherTeam2]._ptsPoint+3;
				
					_currentCountry[secondOtherTeam1]._goalDiff=_currentCountry[secondOtherTeam1]._goalDiff+(_currentCountry[secondOtherTeam1]._hitCount-_currentCountry[secondOtherTeam2]._hitCount);
				
					_currentCountry[secondOtherTeam2]._goalDiff=_currentCountry[secondOtherTeam2]._goalDiff	+(_currentCountry[secondOtherTeam2]._hitCount-_currentCountry[secondOtherTeam1]._hitCount);
			}
			
			// A loss in the quarter-final or semi-final ends the run. A group-stage loss (lmatch)
			// sets no flag, so the group carries on until PlayerMatchCount judges it after the
			// third match.
			if(_currentMatchState == eGameState.qmatch 
				|| _currentMatchState == eGameState.semimatch)
			{
				_goMainMenu		=	true;
			}
			
			if(_currentMatchState == eGameState.finalmatch)
			{
				_finalmatchLost	=	true;
			}
			
			// The loss is counted after the flags above, so a third-match loss still goes through
			// the group qualification check.
			PlayerMatchCount();
			
			_screen.LoadScreen("TournaMentLose");
		}else
		if(_playerHitGoalCount==_aiHitGoalCount)
		{
			PlayerPrefs.SetInt("ToStates",1);
			
			_screen.LoadScreen("TournaMentTie");
		}
	}
	
	/// <summary>
	/// Counts a finished match and at the third one decides whether the player leaves the group.
	/// Other counts only clear _myTeamqualify, which is set only on that third-match path.
	/// </summary>
	public void PlayerMatchCount()
	{
		_playerMatchCount++;
		
		if(_playerMatchCount==3)
		{
			int secondOther2Points,secondOther1Points,oppPoints,bestOtherPoints;
			
			secondOther2Points = _currentCountry[secondOtherTeam2]._ptsPoint;
			secondOther1Points = _currentCountry[secondOtherTeam1]._ptsPoint;
			oppPoints = _currentCountry[mcurrentOppTeam]._ptsPoint;
			// Takes the highest points among the opponent and the two simulated teams. The player
			// qualifies by equalling or beating it, so a tie at the top goes to the player. For
			// example, player 6, opponent 3 and others 6 and 0 give a best of 6, and the player
			// goes through.
			bestOtherPoints=(secondOther2Points>=secondOther1Points)? secondOther2Points:secondOther1Points;
			bestOtherPoints=(bestOtherPoints>=oppPoints)?bestOtherPoints:oppPoints;
			
			if(_currentCountry[_playerTeam]._ptsPoint>=bestOtherPoints)
			{
				_myTeamqualify	=	true;
			
				_currentMatchState	=	eGameState.qmatch;
			}else{
				_myTeamqualify	=	false;
				
				_goMainMenu		=	true;
			}
		}else
		{
			_myTeamqualify	=	false;
		}
	}
	
	/// <summary>
	/// Prepares a new match: it clears every per-match counter, resets both sides to five kicks,
	/// re-reads the opponent from PlayerPrefs and refreshes the flags. Points, wins, losses and
	/// goal difference in _currentCountry are kept, so the standings carry over between matches.
	/// </summary>
	public void SetGameStatus()
	{
		_firstTimeMainmenucall	=	false;
		
		_payerChanceCount		=	0;
		
		_aiChanceCount			=	0;
		
		_aiHitGoalCount			=	0;
		
		_playerHitGoalCount		=	0;
		
		_playerMissHitCount		=	0;
		
		_aiHitMissCount			=	0;
		
		_totalPlayerChance		=	5;
		
		_totalAiChance			=	5;
		
		// OppCountry must already hold the next opponent when this runs, because every later
		// lookup by mcurrentOppTeam uses this value.
		mcurrentOppTeam			=	PlayerPrefs.GetInt("OppCountry");
		
		// Only the per-match kick tallies are cleared, for all 32 entries, including the two
		// simulated group teams.
		for(int i=0;i<32;i++)
		{
			_currentCountry[i]._hitCount	=	0;
			_currentCountry[i]._misshitCount	=	0;
		}
		
		mAiCounter				=	0;
		mPlayercounter			=	0;
		for(int i=0;i<5;i++)
		{
			_playerGoalCountNo[i]	=	0;
		}
		
		for(int i=0;i<5;i++)
		{
			_aigoalCountNo[i]	=	0;
		}
		
		// Called after mcurrentOppTeam is re-read so the flags show the new opponent.
		ChangeFlagMaterial();
	}
	
	/// <summary>
	/// Sets one kick per side without touching the goal counts, unlike DrawMatch, which adds three
	/// to the current totals.
	/// </summary>
	public void SetGameTieStatus()
	{
		_totalPlayerChance	=	1;
		
		_totalAiChance		=	1;
	}
	
	/// <summary>
	/// The Player variant puts the opponent team's texture on the shared keeper material, and the
	/// Ai variant puts the player team's texture on it. Both write to the same material, so the one
	/// called last decides what shows.
	/// </summary>
	public void ChangeGoalKeeperPlayerImage()
	{
		_goalKeeperMaterial.mainTexture		=	_goalKeeperImage[mcurrentOppTeam];
	}
	
	public void ChangeGoalKeeperAiImage()
	{
		_goalKeeperMaterial.mainTexture		=	_goalKeeperImage[_playerTeam];
	}
	
	public Texture2D[] _flag;

	public Material[]	_flagMaterial;

	public bool	_finalQuaFlag;

	/// <summary>
	/// Needs at least six materials: slots 0, 1 and 4 get the opponent's flag and slots 2, 3 and 5
	/// get the player's. It uses the current mcurrentOppTeam, so it must run after that value is
	/// set.
	/// </summary>
	public void ChangeFlagMaterial()
	{
		_flagMaterial[0].mainTexture	=	_flag[mcurrentOppTeam];
		
		_flagMaterial[1].mainTexture	=	_flag[mcurrentOppTeam];
		
		_flagMaterial[2].mainTexture	=	_flag[_playerTeam];
		
		_flagMaterial[3].mainTexture	=	_flag[_playerTeam];
		
		_flagMaterial[4].mainTexture	=	_flag[mcurrentOppTeam];
		
		_flagMaterial[5].mainTexture	=	_flag[_playerTeam];
	}

	/// <summary>
	/// Hides the first five flag objects by turning off their renderers; any later entries in
	/// _flagObject stay visible.
	/// </summary>
	public void renderOff()
	{
		_flagObject[0].renderer.enabled = false;
		_flagObject[1].renderer.enabled = false;
		_flagObject[2].renderer.enabled = false;
		_flagObject[3].renderer.enabled = false;
		_flagObject[4].renderer.enabled = false;
	}
	
	bool mcheckdevice;

	/// <summary>
	/// Effect object that CheckWin turns on after a final win.
	/// </summary>
	public Transform _particleEfect;


	/// <summary>
	/// Flag objects whose renderers renderOff hides; it indexes the first five, so the array must
	/// hold at least that many.
	/// </summary>
	public Transform[] _flagObject;
}
