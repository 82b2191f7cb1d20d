// The tournament: the team pick and group draw in scene 0, then the matches of scene 2.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Most tests reach scene 2 through Enter and then play it by flicks, polling with Until for the
/// player's turn or a result screen. The rule tests instead set TournamentControll's fields
/// directly and call its methods.
/// </summary>
public class TournamentTests : Play
{
	/// <summary>
	/// PlayerPrefs.GetInt gives 0 for a key never written, so an unset Mode or OppCountry reads as
	/// 0.
	/// </summary>
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	static TournamentControll Cup { get { return TournamentControll.instance; } }
	/// <summary>
	/// Result checks these names in order and returns the first result screen that exists, or null
	/// while none is shown.
	/// </summary>
	static readonly string[] Results = { "TournaMentWon", "TournaMentLose", "TournaMentTie", "WINWorldCup" };

	// Scene 2 with this team: the menu's TournamentMode, then Next on the group screen.
	void Enter(int country = 0, int seed = 1)
	{
		Start(seed);
		// Written before the menu appears, these two prefs let TournamentMode lead straight to the
		// team's group screen, whose Next loads scene 2. The first test, with neither written,
		// gets a selection pop-up instead.
		PlayerPrefs.SetInt("FirstTimeCall", 1);
		PlayerPrefs.SetInt("SelectedCountry", country);
		Run("wait 5", "tap TournamentMode", "wait 1", "tap Next", "wait 2");
	}
	/// <summary>
	/// Until polls in 0.1 s steps, at most 600 times, so a condition gets up to 60 s of game time
	/// before the assertion fails.
	/// </summary>
	void Until(Func<bool> done) { for (int i = 0; i < 600 && !done(); i++) Run("wait 0.1"); Assert.True(done()); }
	// The player's ball waits on the spot and the turn pop-up is gone.
	static bool Ready()
	{
		FlickHandlerScript f = FlickHandlerScript.instance;
		// All four conditions must hold: the flick handler is in its player state, no flick has
		// begun, the game waits for the player's hit, and the TournamentPlayerScreen object
		// exists.
		return f != null && f._currentState == FlickHandlerScript.ePlayingState.PlayerState && !f.startflick && GameManaging.instance._playerchanceHit && Host.Find("TournamentPlayerScreen") != null;
	}
	static string Result() { return Results.FirstOrDefault(r => Host.Find(r) != null); }
	// A goal left of the keeper, or a shot wide of the post.
	void Kick(bool goal) { Until(Ready); Run(goal ? "flick Football -100 250" : "flick Football -400 250", "wait 0.5"); }
	// The same kick until a result screen shows; its name.
	string Play(bool goal)
	{
		// After each kick, Play waits past the computer's kick for either the player's next turn
		// or a result screen. It returns that screen's name, which may be a tie.
		while (true) { Kick(goal); Until(() => Ready() || Result() != null); if (Result() != null) return Result(); }
	}
	// Through sudden death until the match is won or lost.
	string Decide(bool goal)
	{
		string result;
		// A tie leaves play going on in sudden death, so Decide kicks again until another result
		// settles the match.
		while ((result = Play(goal)) == "TournaMentTie") { }
		return result;
	}

	[Fact]
	public void EnteringNeedsAPickedTeamThenDrawsTheGroupAndLoadsScene2()
	{
		Start();
		// With no team picked, TournamentMode shows SelectionPopUp, grows the Nation object and
		// leaves Mode unset; the pop-up closes within a second.
		Run("wait 5", "tap TournamentMode", "wait 0.5");
		Assert.True(Has("screen SelectionPopUp"));
		Assert.True(Host.Find("Nation").transform.localScale.x > 0);
		Assert.NotEqual(1, Pref("Mode"));
		Run("wait 1");
		Assert.Null(Host.Find("SelectionPopUpManager(Clone)"));
		// Sixteen right taps from team 0 pick index 16, Switzerland, the first team of the fifth
		// block. The group screen is therefore GROUPE and the opponents are 17, 18 and 19.
		for (int i = 0; i < 16; i++) Run("tap RIGHTBUTTON1111111");
		Run("tap TournamentMode", "wait 1");
		Assert.True(Has("screen GROUPE"));
		Assert.Equal(1, Pref("Mode"));
		Assert.Equal(1, Pref("CashPlay"));
		// The three opponents may be stored in any order, so they are sorted before comparing.
		int[] opponents = { Pref("OppCountry"), Pref("OppCountry1"), Pref("OppCountry2") };
		Assert.Equal(new[] { 17, 18, 19 }, opponents.OrderBy(c => c));
		Assert.Contains("Switzerland: [your team]", Look());
		Run("tap Next", "wait 1");
		Assert.True(Has("screen LoadingScreen1"));
		Assert.True(Has("scene 2"));
	}

	[Fact]
	public void EveryGroupDrawsItsOwnThreeOpponents()
	{
		for (int group = 0; group < 8; group++)
		{
			Start();
			PlayerPrefs.SetInt("FirstTimeCall", 1);
			// Each group's team is taken at offset 2 in its block of four. For example, group 2
			// picks team 10, draws 8, 9 and 11, and is shown on GROUPC.
			PlayerPrefs.SetInt("SelectedCountry", group * 4 + 2);
			Run("wait 5", "tap TournamentMode", "wait 1");
			Assert.True(Has("screen GROUP" + (char)('A' + group)));
			int[] opponents = { Pref("OppCountry"), Pref("OppCountry1"), Pref("OppCountry2") };
			Assert.Equal(new[] { 0, 1, 3 }.Select(i => group * 4 + i), opponents.OrderBy(c => c));
			Assert.Contains(Scenes.Countries[group * 4 + 2] + ": [your team]", Look());
		}
	}

	[Fact]
	public void AMatchIsFivePenaltiesEachPlayerFirstAnnouncedAndMarked()
	{
		// Seed 3 fixes the computer's choices in this match.
		Enter(seed: 3);
		Until(Ready);
		Assert.True(Has("screen MainMenuScreen1") && Has("screen CountDownGO") && Has("screen YourKick"));
		// While the player kicks, the keeper wears the opponent's texture. While the computer
		// kicks, the keeper wears the player's own team's texture, here Brazil as team 0.
		Assert.Equal(Scenes.Countries[Pref("OppCountry")] + " keeper", Cup._goalKeeperMaterial.mainTexture.name);
		Assert.Contains("ComputerFlag: [" + Scenes.Countries[Pref("OppCountry")] + "]", Look());
		Kick(true);
		Until(() => Has("screen TheirKick"));
		Assert.Equal("Brazil keeper", Cup._goalKeeperMaterial.mainTexture.name);
		Assert.Contains("PlayerKick1: [goal]", Look());
		Kick(false);
		// In the kick arrays, 0 marks a kick not yet taken; the computer's 1 is a goal and the
		// player's 2 is a miss.
		Until(() => Cup._playerGoalCountNo[1] != 0);
		Assert.Contains("PlayerKick2: [miss]", Look());
		Assert.Matches("ComputerKick1: \\[(goal|miss)\\]", Look());
		// Play(true) takes the remaining kicks. Whatever it returns, both sides have kicked five
		// times, each kick announced once, with no mark left at [kick].
		Assert.NotNull(Play(true));
		Assert.Equal(5, Lines.Count(l => l == "screen YourKick"));
		Assert.Equal(5, Lines.Count(l => l == "screen TheirKick"));
		Assert.DoesNotContain("[kick]", Look());
	}

	[Fact]
	public void TheBackKeyFreezesTheKeepersDive()
	{
		Enter(seed: 3);
		Until(Ready);
		// A straight kick sends the keeper into a dive; the back key then shows Resume1 and stops
		// the dive clip where it is.
		Run("flick Football 0 250", "wait 0.6");
		Animation keeper = Host.Find("Football character").animation;
		string dive = keeper.Where(s => s.enabled).Select(s => s.name).First();
		Assert.DoesNotContain(dive, new[] { "readypose", "wormup" });
		Run("back");
		Assert.True(Has("screen Resume1"));
		Assert.Equal(0f, keeper[dive].speed);
	}

	[Fact]
	public void AKickOverTheBarIsOneMiss()
	{
		Enter(seed: 3);
		Until(Ready);
		// A shot over the bar records a single miss: slot 0 holds 2 and the miss count is 1, not
		// 2.
		Run("flick Football 0 340 0.2", "wait 2");
		Assert.Equal(new[] { 2, 0, 0, 0, 0 }, Cup._playerGoalCountNo);
		Assert.Equal(1, Cup._playerMissHitCount);
	}

	[Fact]
	public void TheComputerAimsAtATargetAndLaunchesTheSpeedThatReachesIt()
	{
		Enter(seed: 3);
		Kick(true);
		// After the player's goal, the computer's turn begins once a ball carrying AiThrowBall
		// exists.
		Until(() => Host.Find("Football") != null && Host.Find("Football").GetComponent<AiThrowBall>() != null);
		Transform ball = Host.Find("Football").transform;
		TargetSelection aims = TargetSelection.instance;
		Transform[] all = new[] { aims._insideDown, aims._insideMid, aims._insideTop, aims._OutsideDownLeft, aims._OutsideDownRight, aims._outsideMidLeft, aims._outsideMidRight, aims._outsideTopLeft, aims._outsideTopRight }.SelectMany(t => t).ToArray();
		// off is the angle in the ground plane between the ball's facing and the direction to a
		// target, with heights zeroed. The ball must face one target within half a degree.
		Func<Transform, float> off = t => Vector3.Angle(Vector3.Scale(ball.forward, new Vector3(1, 0, 1)), Vector3.Scale(t.position - ball.position, new Vector3(1, 0, 1)));
		Transform target = all.OrderBy(off).First();
		Assert.True(off(target) < 0.5f);
		// Once the ball moves forward, it is stepped 0.02 s at a time until just short of the goal
		// line, or until it is gone. There it must be within 0.5 m of the target's height and,
		// unless a curve was given, within 0.5 m of its x.
		Until(() => ball.rigidbody.velocity.z > 0);
		while (ball != null && ball.position.z < Scenes.GoalLine - 0.2f) Run("wait 0.02");
		Assert.True(Mathf.Abs(ball.position.y - target.position.y) < 0.5f);
		Assert.True(ball.GetComponent<AiThrowBall>().givenCurve || Mathf.Abs(ball.position.x - target.position.x) < 0.5f);
		Until(() => Cup._aigoalCountNo[0] != 0);
		// The first computer kick is recorded as 1 for a goal and as anything else for a miss, and
		// its mark must match.
		Assert.Contains("ComputerKick1: [" + (Cup._aigoalCountNo[0] == 1 ? "goal" : "miss") + "]", Look());
	}

	[Fact]
	public void AWonMatchUpdatesTheTableForBothMatchesOfTheGroup()
	{
		Enter(seed: 3);
		int opponent = Pref("OppCountry"), other1 = Pref("OppCountry1"), other2 = Pref("OppCountry2");
		Assert.Equal("TournaMentWon", Decide(true));
		Assert.True(Has("request Show_FullScreen_Ads"));
		// The back key on a result screen pauses nothing: the table follows.
		Run("wait 0.5", "back");
		Assert.False(Has("screen Resume1"));
		// The table then comes up by itself. Row C1 is the player's team, with one win, 3 points
		// and a positive goal difference. The other pair's match is settled as well, one win and
		// one loss for 3 points between them, and row C2 shows one match played.
		Until(() => Host.Find("GROUPA") != null);
		string table = Look();
		Assert.Contains("C1WpPoints: 1", table);
		Assert.Contains("C1PtsPoints: 3", table);
		Assert.Contains("C1GDpPoints: " + Cup._currentCountry[0]._goalDiff, table);
		Assert.True(Cup._currentCountry[0]._goalDiff > 0);
		Assert.Equal(1, Cup._currentCountry[opponent]._loseCount);
		Assert.Equal(0, Cup._currentCountry[opponent]._ptsPoint);
		Assert.Equal(1, Cup._currentCountry[other1]._winCount + Cup._currentCountry[other2]._winCount);
		Assert.Equal(1, Cup._currentCountry[other1]._loseCount + Cup._currentCountry[other2]._loseCount);
		Assert.Equal(3, Cup._currentCountry[other1]._ptsPoint + Cup._currentCountry[other2]._ptsPoint);
		Assert.Contains("C2MpPoints: 1", table);
	}

	[Fact]
	public void ATieGoesToSuddenDeathAgainstTheSameOpponent()
	{
		// The player copies the computer's last kick, so the match is tied when its first kick matches
		// the computer's fifth; tried from one seed to the next until it is.
		for (int seed = 1; seed == 1 || Result() != "TournaMentTie"; seed++)
		{
			// At most eleven seeds are tried before the loop fails.
			Assert.True(seed < 12);
			Enter(seed: seed);
			bool goal = false;
			for (int kick = 0; kick < 5; kick++)
			{
				// The first kick misses. Each later kick copies the computer's kick of the round
				// before, read from its slot once the next turn or a result comes.
				Kick(goal);
				Until(() => Ready() || Result() != null);
				goal = Cup._aigoalCountNo[kick] == 1;
			}
		}
		int opponent = Pref("OppCountry");
		// A tie sets ToStates to 1 and counts no match and no points for any team.
		Assert.Equal(1, Pref("ToStates"));
		Assert.Equal(0, Cup._playerMatchCount);
		Assert.All(Cup._currentCountry, c => Assert.Equal(0, c._ptsPoint));
		Clear();
		// Sudden death is one kick each against the same opponent. A player's goal leaves the
		// match won (ToStates back to 0) or tied again (still 1), never lost.
		string result = Play(true);
		Assert.Equal(1, Lines.Count(l => l == "screen YourKick"));
		Assert.Equal(1, Lines.Count(l => l == "screen TheirKick"));
		Assert.Equal(opponent, Pref("OppCountry"));
		Assert.Equal(result == "TournaMentWon" ? 0 : 1, Pref("ToStates"));
		Assert.NotEqual("TournaMentLose", result);
	}

	[Fact]
	public void TheTableFollowsEachGroupMatchAndNextPlaysTheNextOpponent()
	{
		Enter(seed: 3);
		int first = Pref("OppCountry"), second = Pref("OppCountry1"), third = Pref("OppCountry2");
		Assert.Equal("TournaMentWon", Decide(true));
		// Table1 on the won screen shows the table at once, before the screen's 3 s delay.
		Run("wait 1", "tap Table1");
		Assert.NotNull(Host.Find("GROUPA"));
		Assert.Contains("C1PtsPoints: 3", Look());
		// Next after the first win plays the second opponent, with the other pair now the first
		// and third. After the second win the third opponent is played, with the other pair the
		// second and first.
		Run("tap Next");
		Until(Ready);
		Assert.Equal(second, Pref("OppCountry"));
		Assert.Equal(new[] { first, third }, new[] { Cup.secondOtherTeam1, Cup.secondOtherTeam2 });
		Assert.Contains("ComputerFlag: [" + Scenes.Countries[second] + "]", Look());
		Decide(true);
		Until(() => Host.Find("GROUPA") != null);
		Assert.Contains("C1PtsPoints: 6", Look());
		Run("tap Next");
		Until(Ready);
		Assert.Equal(third, Pref("OppCountry"));
		Assert.Equal(new[] { second, first }, new[] { Cup.secondOtherTeam1, Cup.secondOtherTeam2 });
		Decide(true);
		// Three wins lead to the bracket screen, with the team qualified and three matches
		// counted.
		Until(() => Host.Find("QualifyTeamGroup") != null);
		Assert.True(Cup._myTeamqualify);
		Assert.Equal(3, Cup._playerMatchCount);
	}

	// Wins the three group matches; the bracket screen then shows.
	void Qualify()
	{
		// The first two wins return to the group table, whose Next starts the following match; the
		// third win goes to the bracket.
		for (int match = 0; match < 3; match++)
		{
			Decide(true);
			Until(() => Host.Find("GROUPA") != null || Host.Find("QualifyTeamGroup") != null);
			if (match < 2) Run("tap Next");
		}
	}

	[Fact]
	public void AKnockoutIsPlayedAgainstTheBracketAndALossEndsTheRun()
	{
		Enter(seed: 3);
		Qualify();
		// The player's team, Brazil as team 0, stands in the first quarter-final slot and meets
		// the team in the second slot.
		Assert.Contains("QuarterFinal1: [Brazil]", Look());
		int opponent = Cup._qualifyQTeamName[1];
		Assert.Contains("QuarterFinal2: [" + Scenes.Countries[opponent] + "]", Look());
		Run("tap Next");
		Until(Ready);
		Assert.Equal(opponent, Pref("OppCountry"));
		Assert.Equal(TournamentControll.eGameState.qmatch, Cup._currentMatchState);
		// Missing every kick loses the knockout, and the Failed screen returns to scene 0 within
		// 2.5 s.
		Assert.Equal("TournaMentLose", Decide(false));
		Until(() => Host.Find("Failed") != null);
		Clear();
		Run("wait 2.5");
		Assert.True(Has("scene 0"));
	}

	[Fact]
	public void TheFinalWonShowsTheCupAndItsCelebration()
	{
		Enter(seed: 3);
		Qualify();
		// At each stage the player sits at index 0 of that stage's array and the opponent at index
		// 1.
		int[][] opponents = { Cup._qualifyQTeamName, Cup._quaSfTeamName, Cup._finalTeam };
		for (int round = 0; round < 3; round++)
		{
			Until(() => Host.Find("QualifyTeamGroup") != null);
			Run("tap Next");
			Until(Ready);
			Assert.Equal(opponents[round][1], Pref("OppCountry"));
			// The quarter- and semi-final wins show TournaMentWon. The final win shows
			// WINWorldCup, asks for a rating and starts the celebration, and MainMenu then stores
			// RateApp = 1.
			Assert.Equal(round < 2 ? "TournaMentWon" : "WINWorldCup", Decide(true));
		}
		Assert.True(Has("request RateApplication"));
		Assert.NotNull(Host.Find("Celebration"));
		Run("wait 0.5");
		Clear();
		Run("tap MainMenu", "wait 0.5");
		Assert.True(Has("scene 0"));
		Assert.Equal(1, Pref("RateApp"));
	}

	// The rules, on a scene 2 entered from the menu, through TournamentControll and the screens.
	[Fact]
	public void AWinALossAndATieScoreTheTable()
	{
		// Enter uses team 0 and seed 1. The direct calls below never rotate the opponent, so all
		// four results are against the same team.
		Enter();
		int opponent = Pref("OppCountry");
		CountryStates me = Cup._currentCountry[0], them = Cup._currentCountry[opponent];
		// The other pair's match, settled with each of the player's: a winner gains its margin, a loser loses it.
		CountryStates first = Cup._currentCountry[Cup.secondOtherTeam1], second = Cup._currentCountry[Cup.secondOtherTeam2];
		// First match, 4–2: the player wins with 3 points and a goal difference of +2, and the
		// opponent gets -2. The other pair's 3–1 gives +2 and -2.
		first._hitCount = 3;
		second._hitCount = 1;
		Cup._playerHitGoalCount = 4;
		Cup._aiHitGoalCount = 2;
		Cup.CheckWin();
		Assert.Equal(new[] { 1, 0, 3, 2 }, new[] { me._winCount, me._loseCount, me._ptsPoint, me._goalDiff });
		Assert.Equal(new[] { 0, 1, 0, -2 }, new[] { them._winCount, them._loseCount, them._ptsPoint, them._goalDiff });
		Assert.Equal(new[] { 2, -2 }, new[] { first._goalDiff, second._goalDiff });
		// Second match, 1–3: the player's difference goes 2 - 2 = 0 and the opponent's -2 + 2 = 0,
		// each now with one win and one loss. The other pair's 1–4 makes -1 and +1.
		first._hitCount = 1;
		second._hitCount = 4;
		Cup._playerHitGoalCount = 1;
		Cup._aiHitGoalCount = 3;
		Cup.CheckWin();
		Assert.Equal(new[] { 1, 1, 3, 0 }, new[] { me._winCount, me._loseCount, me._ptsPoint, me._goalDiff });
		Assert.Equal(new[] { 1, 1, 3, 0 }, new[] { them._winCount, them._loseCount, them._ptsPoint, them._goalDiff });
		Assert.Equal(new[] { -1, 1 }, new[] { first._goalDiff, second._goalDiff });
		// Third match, 0–1: the player ends at -1 and the opponent at +1. The other pair's 5–1
		// takes them to 3 and -3, and three matches are counted.
		first._hitCount = 5;
		second._hitCount = 1;
		Cup._playerHitGoalCount = 0;
		Cup._aiHitGoalCount = 1;
		Cup.CheckWin();
		Assert.Equal(new[] { 3, -3 }, new[] { first._goalDiff, second._goalDiff });
		Assert.Equal(new[] { -1, 1 }, new[] { me._goalDiff, them._goalDiff });
		Assert.Equal(3, Cup._playerMatchCount);
		// A 2–2 after that changes no count, point or difference, sets ToStates to 1 and shows the
		// tie screen.
		Cup._playerHitGoalCount = Cup._aiHitGoalCount = 2;
		Cup.CheckWin();
		Assert.Equal(new[] { 1, 2, 3, -1 }, new[] { me._winCount, me._loseCount, me._ptsPoint, me._goalDiff });
		Assert.Equal(3, Cup._playerMatchCount);
		Assert.Equal(1, Pref("ToStates"));
		Run("wait 0.2");
		Assert.True(Has("screen TournaMentTie"));
	}

	[Theory]
	[InlineData(6, 6, true)]
	[InlineData(3, 6, false)]
	public void AfterThreeMatchesTheTeamQualifiesUnlessAnotherHasMorePoints(int mine, int best, bool qualifies)
	{
		Enter();
		// With two matches counted, PlayerMatchCount counts the third and decides qualification.
		// Equal points, 6 and 6, still qualify; an opponent on 6 against the player's 3 sends the
		// team back to the menu.
		Cup._currentCountry[0]._ptsPoint = mine;
		Cup._currentCountry[Pref("OppCountry2")]._ptsPoint = best;
		Cup._playerMatchCount = 2;
		Cup.PlayerMatchCount();
		Assert.Equal(qualifies, Cup._myTeamqualify);
		Assert.Equal(!qualifies, Cup._goMainMenu);
	}

	[Theory]
	[InlineData(12, "GROUPD")]
	[InlineData(17, "GROUPE")]
	[InlineData(23, "GROUPF")]
	public void AGroupScreenInScene2ShowsItsTableAndRotatesTheOpponents(int country, string screen)
	{
		Enter(country);
		int first = Pref("OppCountry"), second = Pref("OppCountry1"), third = Pref("OppCountry2");
		// block is the first team of the player's group, so 17 gives 16. Rows C1 to C4 follow the
		// block in order, which puts the team at block + 2 in row C3.
		int block = country / 4 * 4;
		Cup._currentCountry[block + 2]._ptsPoint = 3;
		Cup._playerMatchCount = 1;
		// When a group screen is loaded directly, the match count alone decides which opponent
		// Next plays: count 1 gives the second, count 2 the third.
		Cup._screen.LoadScreen(screen);
		Run("wait 0.5");
		Assert.Contains("C3PtsPoints: 3", Look());
		Assert.Contains("C4MpPoints: 1", Look());
		Run("tap Next", "wait 0.5");
		Assert.Equal(second, Pref("OppCountry"));
		Assert.Equal(new[] { first, third }, new[] { Cup.secondOtherTeam1, Cup.secondOtherTeam2 });
		Cup._playerMatchCount = 2;
		Cup._screen.LoadScreen(screen);
		Run("wait 0.5", "tap Next", "wait 0.5");
		Assert.Equal(third, Pref("OppCountry"));
		Assert.Equal(new[] { second, first }, new[] { Cup.secondOtherTeam1, Cup.secondOtherTeam2 });
	}

	[Fact]
	public void EachKnockoutIsAgainstTheNextSlotOfTheBracket()
	{
		Enter(21);
		// Team 21 sits at slot 5 of the quarter-finals, slot 2 of the semi-finals and slot 1 of
		// the final. Each time it meets the slot next to it: 4, 3 and 0.
		Assert.Equal(21, Cup._qualifyQTeamName[5]);
		Assert.Equal(21, Cup._quaSfTeamName[2]);
		Assert.Equal(21, Cup._finalTeam[1]);
		int[] opponents = { Cup._qualifyQTeamName[4], Cup._quaSfTeamName[3], Cup._finalTeam[0] };
		for (int round = 0; round < 3; round++)
		{
			// One qualify flag is set per stage, and it chooses which array the bracket screen's
			// Next takes the opponent from.
			Cup._myTeamqualify = round == 0;
			Cup._semifinalQualify = round == 1;
			Cup._finalQualify = round == 2;
			Cup._screen.LoadScreen("QualifyTeamGroup");
			Run("wait 0.5", "tap Next", "wait 0.5");
			Assert.Equal(opponents[round], Pref("OppCountry"));
		}
	}

	[Fact]
	public void TheComputerAimsInsideAfterTheirGoalAndOutsideAfterItInSuddenDeath()
	{
		Enter();
		TargetSelection aims = TargetSelection.instance;
		Transform ball = Host.Find("Football").transform;
		// After the player's goal, the computer's target comes from _insideDown, _insideMid,
		// _insideTop or _OutsideDownLeft. With ToStates 1 it comes from _OutsideDownRight,
		// _outsideMidRight, _outsideTopRight or _insideMid. Twenty draws check each pool.
		GameManaging.instance.PlayerHItGoal = true;
		Transform[] normal = new[] { aims._insideDown, aims._insideMid, aims._insideTop, aims._OutsideDownLeft }.SelectMany(t => t).ToArray();
		Transform[] sudden = new[] { aims._OutsideDownRight, aims._outsideMidRight, aims._outsideTopRight, aims._insideMid }.SelectMany(t => t).ToArray();
		for (int i = 0; i < 20; i++) Assert.Contains(aims.Target(ball), normal);
		PlayerPrefs.SetInt("ToStates", 1);
		for (int i = 0; i < 20; i++) Assert.Contains(aims.Target(ball), sudden);
	}

	[Fact]
	public void EachGoalOfThePlayerAdvancesTheOtherPairsMatchByOneKickEach()
	{
		Enter();
		int a = Cup.secondOtherTeam1, b = Cup.secondOtherTeam2;
		// Five calls give each team of the other pair five kicks, and their goals together add up
		// to five, for example 3 to 2.
		for (int i = 0; i < 5; i++) Cup.PlayerHitGoalCount();
		Assert.Equal(5, Cup._currentCountry[a]._hitCount + Cup._currentCountry[a]._misshitCount);
		Assert.Equal(5, Cup._currentCountry[b]._hitCount + Cup._currentCountry[b]._misshitCount);
		Assert.Equal(5, Cup._currentCountry[a]._hitCount + Cup._currentCountry[b]._hitCount);
	}
}
