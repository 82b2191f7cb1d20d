// Scene 1, Time Attack, then the rules it rests on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Most tests use Round to reach the first ball of a seeded round. Hit and Miss then place the
/// kicked ball directly, so ring and miss outcomes do not depend on where the flick aimed.
/// </summary>
public class TimeAttackTests : Play
{
	// From the menu to scene 1's first ball; the round draws from this seed, whatever scene 0 and
	// the scene's start drew before.
	void Round(int seed = 2)
	{
		Start();
		Run("wait 5", "tap TimeAttacked", "wait 1");
		// Seeding after the one-second wait, once scene 1 has loaded, makes every flick below land
		// the same way on each run.
		Random.seed = seed;
		Run("wait 2");
	}
	static GameManaging Game { get { return GameManaging.instance; } }
	static GameObject Ball { get { return Host.Find("Football"); } }
	static string Shown(string name) { return Live<GUIText>(name).text; }
	/// <summary>
	/// The first enabled animation state is the clip now playing; the result is null when no state
	/// is enabled.
	/// </summary>
	static string Clip(string name) { return Live<Animation>(name).Where(s => s.enabled).Select(s => s.name).FirstOrDefault(); }

	// A kicked ball sent onto a ring of the board in play (0.4 m aside hits the mid ring, 0.6 the outer).
	void Hit(string ring, float aside = 0)
	{
		// The board moves, so frames are stepped until its height is at most 1 m, and only then is
		// the ball placed in front of it.
		Transform board = GameObject.FindGameObjectWithTag(ring).transform;
		while (board.position.y > 1f) Host.Frame();
		Send(board, new Vector3(aside, 0, -1));
	}
	// A kicked ball sent wide of the goal.
	void Miss() { Send(null, new Vector3(6, 0, -5)); }
	void Send(Transform board, Vector3 from)
	{
		// The flick starts a real kick, so the game counts a shot and waits for its result. 0.02 s
		// later the ball is moved 1 m in front of the board (or, with no board, to the fixed spot
		// wide of the goal) and sent at 15 m/s along z, replacing the flick's own path. The 2.5 s
		// wait covers the flight and the two seconds before the next ball waits.
		Run("flick Football 0 150", "wait 0.02");
		Ball.transform.position = (board == null ? Vector3.zero : board.position) + from;
		Ball.rigidbody.velocity = new Vector3(0, 0, 15);
		Run("wait 2.5");
	}

	[Fact]
	public void TheRoundCountsDownThenABallWaitsAndTheClockRuns()
	{
		Round();
		// Only the screens from MainMenuScreen1 on are compared, so menu screens shown earlier
		// don't matter. The countdown runs 3, 2, 1, GO before play.
		string[] screens = Lines.Where(l => l.StartsWith("screen ")).SkipWhile(l => l != "screen MainMenuScreen1").ToArray();
		Assert.Equal(new[] { "screen MainMenuScreen1", "screen CountDown3", "screen CountDown2", "screen CountDown1", "screen CountDownGO", "screen MainMenuScreen" }, screens);
		Assert.Equal(3, Lines.Count(l => l == "sound: Go-mach start whistle"));
		Assert.True(Has("sound: efx- Crowd idle"));
		Assert.NotNull(Ball);
		Assert.False(Host.Find("Intro Camera").camera.enabled);
		// The clock starts at 60 and drops by one each second once the ball waits.
		Assert.Equal("60", Shown("TimeLeftText"));
		Run("wait 2");
		Assert.Equal("58", Shown("TimeLeftText"));
	}

	[Fact]
	public void AFlickKicksTheBallAndTwoSecondsLaterANewOneWaits()
	{
		Round();
		GameObject first = Ball;
		// A 150 px upward flick sends the ball forward and up under a gravity of -5.1. The camera
		// follows the ball forward, and two seconds later the kicked ball is destroyed, a new one
		// waits, and the camera is back at z = -30.
		Run("flick Football -60 150", "wait 0.02");
		Assert.True(Has("sound: efx- football kick"));
		Assert.True(first.rigidbody.velocity.z > 20 && first.rigidbody.velocity.y > 0);
		Assert.Equal(-5.1f, Physics.gravity.y);
		Run("wait 0.3");
		Assert.True(Camera.main.transform.position.z > -30);
		Run("wait 2");
		// first == null uses Unity's overloaded equality, which is true once the object is
		// destroyed.
		Assert.True(first == null);
		Assert.NotNull(Ball);
		Assert.Equal(-30f, Camera.main.transform.position.z, 3);
	}

	[Fact]
	public void APressReleasedWithoutASwipeKicksNothingAndTheNextPressMustBeOnTheBall()
	{
		Round();
		// s is the ball's screen point, so every press below is given in pixels relative to the
		// ball.
		Vector3 s = Camera.main.WorldToScreenPoint(Ball.transform.position);
		// Released below the ball, then released on it: a press beside the ball after either kicks nothing.
		foreach (string release in new[] { $"move {s.x} {s.y - 30}", $"move {s.x} {s.y}" })
		{
			// Each pass releases, then presses 400 px right of the ball and swipes 150 px up. No
			// kick sound follows, so a press must start on the ball before a swipe can kick.
			Run($"press {s.x} {s.y}", release, "release", $"press {s.x + 400} {s.y}", $"move {s.x + 400} {s.y + 150}", "release", "wait 0.5");
			Assert.False(Has("sound: efx- football kick"));
		}
		// The shortest swipe that counts kicks.
		Run("flick Football 0 20");
		Assert.True(Has("sound: efx- football kick"));
	}

	[Fact]
	public void ABallThatLingersBeforeTheOutWallIsMissedOnce()
	{
		Round();
		// A thin wall named co3, only 0.15 m ahead of the resting ball, keeps touching it over the
		// half second; the miss is still counted once.
		GameObject wall = new GameObject("co3");
		wall.AddComponent<BoxCollider>().size = new Vector3(4, 4, 0.02f);
		wall.transform.position = Ball.transform.position + new Vector3(0, 0, 0.15f);
		Run("wait 0.5");
		Assert.Equal(1, Lines.Count(l => l.StartsWith("sound: efx- goal miss")));
	}

	[Fact]
	public void ADragSidewaysAfterTheKickCurvesTheBall()
	{
		Round();
		Vector3 s = Camera.main.WorldToScreenPoint(Ball.transform.position);
		// The press and upward move kick the ball while the finger stays down. Moving the finger
		// 300 px right before release must add more than 1 m/s of sideways speed.
		Run($"press {s.x} {s.y}", $"move {s.x} {s.y + 150}", "wait 0.3");
		float straight = Ball.rigidbody.velocity.x;
		Run($"move {s.x + 300} {s.y + 150}", "wait 0.3", "release");
		Assert.True(Ball.rigidbody.velocity.x > straight + 1);
	}

	[Fact]
	public void TheKeeperDivesAtAShotThatReachesHim()
	{
		Round();
		Assert.Equal("readypose", Clip("Football character"));
		// 0.6 s after a straight central shot the keeper has left readypose and wormup for a dive.
		// 0.3 s later the ball moves back toward the kicker, and the shot is shown as missed.
		Run("flick Football 0 150", "wait 0.6");
		Assert.DoesNotContain(Clip("Football character"), new[] { null, "readypose", "wormup" });
		Run("wait 0.3");
		Assert.True(Ball.rigidbody.velocity.z < 0);
		Assert.True(Has("screen MissedPopUP"));
	}

	/// <summary>
	/// Each ring gives its own points and bonus seconds: Bullseye 600 and 3 s, Middle 300 and 2 s,
	/// Outside 200 and 1 s. The score text still reads 0 one second after the kick and shows the
	/// points a second later. The combo stands at 1 after the first ring.
	/// </summary>
	[Theory]
	[InlineData("80 150", "Bullseye (1)", 600, "+:03")]
	[InlineData("80 190", "Middle (1)", 300, "+:02")]
	[InlineData("60 150", "Outside (1)", 200, "+:01")]
	public void ARingScoresAddsTimeAndRaisesTheCombo(string flick, string sound, int score, string time)
	{
		Round();
		Run("flick Football " + flick, "wait 1");
		Assert.True(Has("sound: " + sound) && Has("screen TimerPopUP") && Has("screen ScorePopUP"));
		Assert.Equal(time, Live<GUIText>("TimePopUP").text);
		Assert.Equal("0", Shown("ScoreText"));
		Run("wait 1");
		Assert.Equal(score.ToString(), Shown("ScoreText"));
		Assert.Equal(1, Game._goalContinuty);
	}

	[Theory]
	[InlineData("-60 150", "sound: New crowd cheer", "screen GoalPopUP")]
	[InlineData("-240 150", "sound: efx- goal miss 2", "screen MissedPopUP")]
	[InlineData("0 350 0.2", "sound: efx- goal miss 2", "screen MissedPopUP")]
	[InlineData("-160 100", "sound: efx-post hit", "screen PoleHit")]
	[InlineData("-100 150", "sound: blocked", "screen defenderhitPopUP")]
	public void AGoalAMissAPostOrTheWallEachGiveTheirPopUp(string flick, string sound, string popup)
	{
		Round();
		Run("flick Football " + flick, "wait 2");
		Assert.True(Has(sound) && Has(popup));
		// Only a goal scores, giving 100 points; a miss, a post or the wall leaves the score at 0.
		Assert.Equal(popup == "screen GoalPopUP" ? "100" : "0", Shown("ScoreText"));
	}

	[Fact]
	public void TheClockRunsOutToTheGameOverScreen()
	{
		Round();
		// The bullseye adds 3 s to the 60 s clock, giving 63 s. The 57.5 s waited so far (2.5 +
		// 55) falls short of that, and 9 more reach 66.5 s, past the end. Accuracy is hits over
		// the shown shots: one over three, printed as 33.3%. The first finished game stores 600
		// and 1 and asks for no rating.
		Run("flick Football 80 150", "wait 2.5", "flick Football 0 150", "wait 55");
		Assert.False(Has("sound: buzzer (alarm)"));
		Run("wait 9");
		Assert.True(Has("sound: buzzer (alarm)") && Has("screen GameOverScreen"));
		Assert.True(Has("request Send_Score 600") && Has("request Show_FullScreen_Ads"));
		string look = Look();
		Assert.Contains("Score: 600", look);
		Assert.Contains("Shots: 3", look);
		Assert.Contains("Accuracy: 33.3%", look);
		Assert.Contains("HighScore = 600", Engine.Prefs());
		Assert.Contains("CashPlayCount = 1", Engine.Prefs());
		Assert.False(Has("request RateApplication"));
	}

	[Fact]
	public void AfterGameOverRestartReplaysAndMainmenuTheBackKeyAndCashPlayLeave()
	{
		// Each way out starts from a fresh round left to run out, since 62 s passes the 60 s clock
		// when there is no bonus. Restart shows Loading1 and reloads scene 1. Mainmenu and back
		// show Loading2 and load scene 0. CashPlay loads scene 0 with no Loading screen.
		foreach (string leave in new[] { "tap Restart", "tap Mainmenu", "back", "tap CashPlay" })
		{
			Round();
			Run("wait 62");
			Clear();
			Run(leave, "wait 1.5");
			Assert.Equal(leave == "tap Restart" ? "screen Loading1" : leave == "tap CashPlay" ? null : "screen Loading2", Lines.FirstOrDefault(l => l.StartsWith("screen Loading")));
			Assert.True(Has(leave == "tap Restart" ? "scene 1" : "scene 0"));
		}
		// After the last exit, four more seconds bring up one of the two menu screens.
		Run("wait 4");
		Assert.True(Has("screen MainMenuScreen1") || Has("screen NewMainMenuScreen11"));
	}

	[Fact]
	public void PauseFreezesPlayAndResumeOrTheMenuLeaveIt()
	{
		Round();
		// Pause shows Resume with both ads and freezes the clock and the center board for 2 s;
		// Resume restarts both. The back key during play shows Resume too, and MianMenu from there
		// loads scene 0.
		Run("tap Pause", "wait 0.5");
		Assert.True(Has("screen Resume") && Has("request Show_FullScreen_Ads") && Has("request Show_Banner_Bottom_Ads"));
		string clock = CounterScripting.instance.TimeLeft;
		Vector3 board = GameObject.FindGameObjectWithTag("center").transform.position;
		Run("wait 2");
		Assert.Equal(clock, CounterScripting.instance.TimeLeft);
		Assert.Equal(board, GameObject.FindGameObjectWithTag("center").transform.position);
		Run("tap Resume", "wait 2");
		Assert.NotNull(Host.Find("MainMenuScreen"));
		Assert.NotEqual(clock, Shown("TimeLeftText"));
		Assert.NotEqual(board, GameObject.FindGameObjectWithTag("center").transform.position);
		Run("back", "wait 0.5");
		Assert.NotNull(Host.Find("Resume"));
		Run("tap MianMenu", "wait 0.5");
		Assert.True(Has("scene 0"));
	}

	[Fact]
	public void AchievementsAreKeptAndSentOnTheNextMenuStart()
	{
		Round();
		// After ten center hits the fourth and second achievements are stored, but not the fifth
		// or the first; the first needs twenty hits.
		for (int i = 0; i < 10; i++) Hit("center");
		Assert.Contains("FourthAchievement = 1", Engine.Prefs());
		Assert.Contains("SecondAchievement = 1", Engine.Prefs());
		Assert.DoesNotContain("FifthAchiveMentCom = 1", Engine.Prefs());
		Assert.DoesNotContain("FirstAchiveMentCom = 1", Engine.Prefs());
		// Twenty goals, though the level rose with every third.
		for (int i = 0; i < 10; i++) Hit("center");
		Assert.Contains("FirstAchiveMentCom = 1", Engine.Prefs());
		// The level rises once per three hits, so twenty hits give 20 / 3 rounded down, which is
		// 6.
		Assert.Equal(6, Game._currentLevel);
		Clear();
		// The stored achievements are sent only when the menu starts again, reached here through
		// Pause and MianMenu.
		Run("tap Pause", "wait 0.5", "tap MianMenu", "wait 0.5");
		Assert.True(Has("request Send_Achievement 1") && Has("request Send_Achievement 2") && Has("request Send_Achievement 4"));
		Assert.False(Has("request Send_Achievement 5"));
	}

	[Fact]
	public void RingsScoreTimesTheComboAndAMissResetsIt()
	{
		Round();
		Hit("center");
		Hit("mid", 0.4f);
		// Each ring's points are multiplied by the combo count: 600 × 1, then 300 × 2 = 600, then
		// 200 × 3 = 600, for 1800 in all. A miss drops the multiplier back to X1, so the next
		// bullseye adds only 600, making 2400.
		Assert.Equal(600 + 300 * 2, Game._gameScore);
		Hit("outer", 0.6f);
		Assert.Equal(1200 + 200 * 3, Game._gameScore);
		Miss();
		Assert.True(Has("screen MissedPopUP"));
		Assert.Equal("X1", Shown("MultiplierText"));
		Hit("center");
		Assert.Equal(1800 + 600, Game._gameScore);
	}

	[Fact]
	public void EveryThirdHitRaisesTheLevelAndMovesTheKickSpotBack()
	{
		Round();
		// Two hits leave level 0 and the camera at z = -30. The third hit raises the level to 1,
		// moves the camera to -35 and puts the next ball behind z = -31.
		Hit("center");
		Hit("center");
		Assert.Equal(0, Game._currentLevel);
		Assert.Equal(-30f, Camera.main.transform.position.z, 3);
		Hit("center");
		Assert.Equal(1, Game._currentLevel);
		Assert.Equal(-35f, Camera.main.transform.position.z, 3);
		Assert.True(Ball.transform.position.z < -31);
	}

	[Fact]
	public void TheFireBallComesAfterThreeHitsInARow()
	{
		Round();
		// The Fire object appears only on the third hit in a row.
		Hit("center");
		Hit("center");
		Assert.Null(Host.Find("Fire"));
		Hit("center");
		Assert.NotNull(Host.Find("Fire"));
	}

	[Fact]
	public void BonusTimeIsAddedWhenItsPopUpCloses()
	{
		Round();
		// The bullseye's 3 s are not added to GameTime while TimerPopUP shows (61); they land when
		// it closes (64).
		Run("flick Football 80 150", "wait 0.9");
		Assert.NotNull(Host.Find("TimerPopUP"));
		Assert.Equal(61f, CounterScripting.instance.GameTime);
		Run("wait 1");
		Assert.Null(Host.Find("TimerPopUP"));
		Assert.Equal(64f, CounterScripting.instance.GameTime);
	}

	[Fact]
	public void TheClockStopsAtGameOverAndFlicksNoLonger()
	{
		Round();
		// Once the 60 s run out, the flick handler is disabled, so a later flick kicks nothing and
		// the clock stays at "0".
		Run("wait 60");
		Assert.False(FlickHandlerScript.instance.enabled);
		Run("flick Football 80 150", "wait 5");
		Assert.False(Has("sound: efx- football kick"));
		Assert.Equal("0", CounterScripting.instance.TimeLeft);
	}

	[Fact]
	public void TheHighScoreIsKeptOnlyWhenBeaten()
	{
		Start();
		// Written before the menu appears, a high score of 1000 beats this run's 600, so 1000 is
		// sent and shown. After Restart, two center hits give 600 + 600 × 2 = 1800, which replaces
		// it.
		PlayerPrefs.SetInt("HighScore", 1000);
		Run("wait 5", "tap TimeAttacked", "wait 1");
		Random.seed = 2;
		Run("wait 2", "flick Football 80 150", "wait 66");
		Assert.True(Has("request Send_Score 1000"));
		Assert.Contains("HighScore: 1000", Look());
		Assert.Contains("Score: 600", Look());
		Run("tap Restart", "wait 5");
		Hit("center");
		Hit("center");
		Run("wait 65");
		Assert.Contains("HighScore = 1800", Engine.Prefs());
		Assert.True(Has("request Send_Score 1800"));
	}

	[Fact]
	public void AccuracyIsHitsOverShotsAndTheRatingIsAskedFromTheFourthGame()
	{
		Start();
		// A stored count of 3 makes this the fourth game, which asks for a rating. No reseed is
		// needed because Hit and Miss place the ball themselves. One hit over four shown shots
		// gives 25.0%.
		PlayerPrefs.SetInt("CashPlayCount", 3);
		Run("wait 5", "tap TimeAttacked", "wait 3.5");
		Hit("center");
		Miss();
		Miss();
		Run("wait 60");
		Assert.Contains("Shots: 4", Look());
		Assert.Contains("Accuracy: 25.0%", Look());
		Assert.True(Has("request RateApplication"));
	}

	[Fact]
	public void PauseFreezesTheKeeper()
	{
		Round();
		// The back key in mid-shot pauses nothing, so its Resume has nothing to restore.
		Run("flick Football 0 150", "wait 0.6");
		string dive = Clip("Football character");
		Run("back", "wait 0.5", "tap Resume", "wait 2.5");
		// The dive clip is still at full speed after that Resume.
		Assert.Equal(1f, Live<Animation>("Football character")[dive].speed);
		// A Pause between shots stops the keeper's readypose clip, and Resume sets its speed back
		// to 1.
		Run("tap Pause", "wait 0.5");
		Assert.Equal(0f, Live<Animation>("Football character")["readypose"].speed);
		Run("tap Resume", "wait 1");
		Assert.Equal(1f, Live<Animation>("Football character")["readypose"].speed);
	}
}
