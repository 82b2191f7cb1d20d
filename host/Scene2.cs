// Scene 2: the tournament's penalties. The round's shared parts, then the penalty spot, the
// computer's ball and its targets, the turn pop-ups, the tournament's teams, flags and bracket, and
// the match, result, group, bracket, cup, failed and pause screens.
using UnityEngine;

public static partial class Scenes
{
	static void Scene2()
	{
		RoundParts r = Round();
		GameManaging g = r.game;
		// The penalty spot moves with the kick spot (LevelManaging.Position1 puts it at z -32).
		g._penPoint = Obj("PenaltyPoint", r.camera.transform, new Vector3(0, Ground + BallRadius, -27)).transform;
		g.FootballPrefabs[4] = AiBall();
		g._playerChnaceManager = ManagerPrefab("PlayerChanceManager", ChanceScreen("YourKick", false)).gameObject;
		g._aiChanceManager = ManagerPrefab("ComputerChanceManager", ChanceScreen("TheirKick", true)).gameObject;
		Obj("ProjectileSpeed").AddComponent<ProjectileSpeed>();
		Targets(r.keeper.transform);
		// No target boards here: the goal's trigger and net stand just behind the goal line.
		GameObject.Find("Plane30").transform.position = new Vector3((PostLeft + PostRight) / 2, (BarTop + Ground) / 2 - 0.06f, GoalLine + 0.4f);
		GameObject.Find("Net").transform.position = new Vector3((PostLeft + PostRight) / 2, (BarTop + Ground) / 2, GoalLine + 1.2f);
		// Over the bar: a ball there is out (FootballScript's "Topplane", tagged like the bar's top).
		GameObject over = Box("Topplane", null, new Vector3(0, BarTop + 2.15f, GoalLine), new Vector3(24, 4, 0.1f));
		over.GetComponent<BoxCollider>().isTrigger = true;
		over.tag = "TopPole";

		TournamentControll t = Obj("TournamentControll").AddComponent<TournamentControll>();
		t._team = Countries;
		t._teamFlag = new Texture2D[Countries.Length];
		t._goalKeeperImage = new Texture[Countries.Length];
		t._currentCountry = new CountryStates[Countries.Length];
		for (int i = 0; i < Countries.Length; i++)
		{
			t._teamFlag[i] = Tex(Countries[i]);
			t._goalKeeperImage[i] = Tex(Countries[i] + " keeper");
			t._currentCountry[i] = new CountryStates { _teamName = Countries[i] };
		}
		t._flag = t._teamFlag;
		t._flagMaterial = new Material[6];
		for (int i = 0; i < 6; i++) t._flagMaterial[i] = new Material { name = "flag " + i };
		t._goalKeeperMaterial = g._goalKeeperMat;
		g._goalkeeper.renderer.sharedMaterial = g._goalKeeperMat;
		t._playerGoalCountNo = new int[5];
		t._aigoalCountNo = new int[5];
		t._qualifyQTeamName = new int[8];
		t._quaSfTeamName = new int[4];
		t._finalTeam = new int[2];
		t._totalPlayerChance = t._totalAiChance = 5;
		t._screen = r.screens;
		GameObject cup = Obj("Celebration", null, new Vector3(0, 2, -10));
		cup.AddComponent<ParticleSystem>();
		cup.SetActive(false);
		t._particleEfect = cup.transform;

		// The flags in the stands: they wave (FlagStates) and circle (FlagMotionScript), both paused with play.
		FlagStates waving = Obj("Flags").AddComponent<FlagStates>();
		waving._flagmat = new[] { t._flagMaterial[0], t._flagMaterial[1], t._flagMaterial[2], t._flagMaterial[3] };
		waving._waveSpeed = new[] { 1f, 1f, 1f, 1f };
		r.events._falgState = waving;
		r.events._flagmotion = new FlagMotionScript[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject flag = Obj("Flag" + (i + 1), Obj("Stand" + (i + 1), null, new Vector3(-12 + i * 12, 4, 8)).transform);
			flag.AddComponent<MeshRenderer>().sharedMaterial = t._flagMaterial[i + 3];
			r.events._flagmotion[i] = flag.AddComponent<FlagMotionScript>();
		}

		TournamentGamePlayEvent hud = Hud("TournamentPlayerScreen");
		hud._PauseButton = Button("Pause", hud.transform, 900, 600, 80);
		TournamentGamePlayEvent won = Hud("TournaMentWon", "YouWon");
		TournamentGamePlayEvent lost = Hud("TournaMentLose", "YouLost");
		TournamentGamePlayEvent tie = Hud("TournaMentTie", "ItsATie");
		won._won = lost._won = true;
		tie._tie = true;
		Button("MainMenu", won.transform, 160, 60);
		Button("Table1", won.transform, 800, 60);
		Button("MainMenu", lost.transform, 160, 60);
		Button("Table11", tie.transform, 800, 60);

		QualifyTeamEvent bracket = NewScreen<QualifyTeamEvent>("QualifyTeamGroup");
		Transform b = bracket.transform;
		Image("BracketBackground", b, 480, 320, 960, 640);
		bracket._qTeam = new GUITexture[8];
		for (int i = 0; i < 8; i++) bracket._qTeam[i] = Image("QuarterFinal" + (i + 1), b, 60 + (i % 2) * 840, 560 - (i / 2) * 130, 80, 50);
		bracket._sTeam = new GUITexture[4];
		for (int i = 0; i < 4; i++) bracket._sTeam[i] = Image("SemiFinal" + (i + 1), b, 200 + (i % 2) * 560, 500 - (i / 2) * 260, 80, 50);
		bracket._fiTeam = new[] { Image("Final1", b, 360, 370, 80, 50), Image("Final2", b, 600, 370, 80, 50) };
		bracket._finalWinTeamImage = Image("Champion", b, 480, 240, 80, 50);
		Button("Next", b, 800, 60);
		Button("Back", b, 160, 60);

		WorldCupEvent worldCup = NewScreen<WorldCupEvent>("WINWorldCup");
		Image("WorldCupTrophy", worldCup.transform, 480, 360, 400, 400);
		Button("MainMenu", worldCup.transform, 480, 80);
		FailedEvent failed = NewScreen<FailedEvent>("Failed");
		Image("KnockedOut", failed.transform, 480, 320, 600, 200);
		ResumeEvent resume = NewScreen<ResumeEvent>("Resume1");
		Image("Paused", resume.transform, 480, 450, 400, 100);
		Button("Resume1", resume.transform, 480, 320);
		Button("MianMenu", resume.transform, 480, 220);

		r.AddScreens(hud, won, lost, tie, bracket, worldCup, failed, resume);
		r.AddScreens(GroupScreens());
		Effects2();
	}

	// The match screen and the result screens: both flags and the five kick markers of each side.
	static TournamentGamePlayEvent Hud(string name, string banner = null)
	{
		TournamentGamePlayEvent s = NewScreen<TournamentGamePlayEvent>(name);
		if (banner != null) Image(banner, s.transform, 480, 420, 400, 120);
		s._alpha = Tex("kick");
		s._hit = Tex("goal");
		s._green = Tex("miss");
		s._delay = 3f;
		s._playerFlag = Image("PlayerFlag", s.transform, 80, 520, 80, 50);
		s._playerChance = new GUITexture[5];
		s._aiChance = new GUITexture[5];
		for (int i = 0; i < 5; i++) s._playerChance[i] = Image("PlayerKick" + (i + 1), s.transform, 160 + i * 50, 520, 40, 40, s._alpha);
		s._aiFlag = Image("ComputerFlag", s.transform, 80, 460, 80, 50);
		for (int i = 0; i < 5; i++) s._aiChance[i] = Image("ComputerKick" + (i + 1), s.transform, 160 + i * 50, 460, 40, 40, s._alpha);
		return s;
	}

	// A turn pop-up (PlayerChanceEvent): shown for a second, then it hands the kick over.
	static PlayerChanceEvent ChanceScreen(string name, bool computer)
	{
		PlayerChanceEvent s = NewScreen<PlayerChanceEvent>(name);
		s._aichnace = computer;
		Image(name + "Banner", s.transform, 480, 400, 400, 100).gameObject.AddComponent<MenuItemEntryAnim>()._InitialStartDelay = 1f;
		return s;
	}

	// The computer's ball: thrown by AiThrowBall (no flick), judged by FootballScript like the player's.
	static GameObject AiBall()
	{
		GameObject ball = Engine.Prefab("Computer ball");
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = BallMass;
		// AiThrowBall launches at 1.3 times the speed that reaches the target in a vacuum; with this
		// drag the ball comes down within about 0.4 m of the target's height from the penalty spot.
		body.drag = 0.55f;
		ball.AddComponent<SphereCollider>().radius = BallRadius;
		ball.AddComponent<MeshRenderer>();
		ball.AddComponent<TrailRenderer>().enabled = false;
		ball.AddComponent<FootballScript>().dustPrefab = Engine.Prefab("Dust");
		AiThrowBall ai = ball.AddComponent<AiThrowBall>();
		ai._storeCurvePointLeft = new[] { new Vector3(-3, 0, 0), new Vector3(-2, 0, 0) };
		ai._storeCurvePointRight = new[] { new Vector3(3, 0, 0), new Vector3(2, 0, 0) };
		return ball;
	}

	// The computer's aim points on the goal line: inside the frame, and just outside the posts and bar.
	static void Targets(Transform keeper)
	{
		TargetSelection s = Obj("TargetSelection").AddComponent<TargetSelection>();
		s._goalkeeper = keeper;
		s._insideDown = new[] { Aim("Inside down left", -2.6f, -0.8f), Aim("Inside down right", 2.6f, -0.8f) };
		s._insideMid = new[] { Aim("Inside mid left", -2.2f, 0f), Aim("Inside mid right", 2.3f, 0f), Aim("Inside mid centre", 0f, 0f) };
		s._insideTop = new[] { Aim("Inside top left", -3f, 0.6f), Aim("Inside top right", 3.1f, 0.6f) };
		s._OutsideDownLeft = new[] { Aim("Outside down left", PostLeft - 0.8f, -0.8f) };
		s._OutsideDownRight = new[] { Aim("Outside down right", PostRight + 0.8f, -0.8f) };
		s._outsideMidLeft = new[] { Aim("Outside mid left", PostLeft - 0.8f, 0.2f) };
		s._outsideMidRight = new[] { Aim("Outside mid right", PostRight + 0.8f, 0.2f) };
		s._outsideTopLeft = new[] { Aim("Outside top left", PostLeft - 0.6f, BarTop + 0.3f) };
		s._outsideTopRight = new[] { Aim("Outside top right", PostRight + 0.6f, BarTop + 0.3f) };
		s._outsideTopMid = new[] { Aim("Outside top mid", 0f, BarTop + 0.3f) };
	}
	static Transform Aim(string name, float x, float y) { return Obj(name, null, new Vector3(x, y, GoalLine)).transform; }
}
