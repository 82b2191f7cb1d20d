// The parts that both gameplay scenes share (scene 1, Time Attack; scene 2, the tournament's
// penalties): the "GameController", the Main Camera with the flick, the keeper, the goal, the ball
// and the defender prefabs, the sound boxes, the pop-up managers and the round screens
// "MainMenuScreen1" and "CountDownGO". A scene's builder calls Round() and adds its own parts.
using System.Linq;
using UnityEngine;

public class RoundParts
{
	public GameObject controller;
	public GameManaging game;
	public LevelManaging level;
	public EventManaging events;
	public CounterScripting counter;
	public GameObject camera;
	public CameraScripting follow;
	public FlickHandlerScript flick;
	public GoalkeeperScript keeper;
	public MaskTargetLevelCreating targets;
	public ScreenManager screens;
	public GameObject ball;
	public GameObject defender;

	// The scene's own screens, after the round's.
	public void AddScreens(params Component[] screens)
	{
		this.screens._screens = this.screens._screens.Concat(screens.Select(s => s.gameObject)).ToArray();
	}
}

public static partial class Scenes
{
	// The code's own numbers: the goal line at z -3.5775 with the posts' outer edges at x -3.882 and
	// 3.994 and the bar's top at y 1.357 (FootballScript's out-of-bounds limits); the keeper on the
	// plane z -3.5 (GoalkeeperScript); a ball on the ground at y -0.976 (GameManaging's penalty spot).
	public const float GoalLine = -3.5775f, PostLeft = -3.882f, PostRight = 3.994f, BarTop = 1.357f;
	public const float Ground = -1.1f, BallRadius = 0.125f, KeeperZ = -3.5f, EyeHeight = 0.6f;
	// Inspector value: the ball's mass, so that a swipe of up to 300 pixels reaches the goal and a longer
	// one lifts the ball over the bar.
	public const float BallMass = 1.2f;

	// The keeper's clips: those GoalkeeperScript plays.
	static readonly string[] KeeperClips = {
		"wormup", "readypose", "centerdown", "centertop", "right side down far", "left side down far",
		"left side far mid", "right side far mid", "left side top far", "right side top far", "left bend",
		"right bend", "left confuse", "right confuse", "mid left mid", "mid left top", "mid right mid", "mid right top" };
	// The net's clips, by where the ball meets it.
	static readonly string[] NetClips = { "Left top", "Left bottom", "Centre top", "Centre bottom", "Right top", "Right bottom" };
	// The pop-up screens LevelManaging names, on its three managers.
	static readonly string[] FirstPopUps = { "ScorePopUP", "GoalPopUP", "MissedPopUP", "PenaltyPopUP", "TopCornerPopUP", "BullSEye", "CurveShot", "SuperShot 2", "Onroll", "PoleHit" };
	static readonly string[] SecondPopUps = { "MultiplierPopUP", "TimerPopUP", "SideMissedPopUP", "PoleMissedPopUP", "defenderhitPopUP", "RightOnPopUP" };
	static readonly string[] ThirdPopUps = { "25ScorePopUP", "50ScorePopUP", "100ScorePopUP", "500ScorePopUP", "1000ScorePopUP", "2000ScorePopUP", "2secPopUP", "3secPopUP", "5secPopUP" };

	public static RoundParts Round()
	{
		RoundParts r = new RoundParts();
		SoundBoxes();
		Box("Ground", null, new Vector3(0, Ground - 0.5f, -20), new Vector3(100, 1, 100)).tag = "base";
		Goal();

		// The keeper: its save colliders are tagged (not named) goaliCollider, so a save is a save.
		GameObject prefabs = Obj("Prefabs");
		GameObject keeper = Obj("Football character", prefabs.transform, new Vector3(0, Ground, KeeperZ));
		keeper.transform.eulerAngles = new Vector3(0, 180, 0);
		keeper.tag = "goalkeeper";
		keeper.AddComponent<MeshRenderer>();
		Clips(keeper, KeeperClips);
		Box("Body", keeper.transform, new Vector3(0, Ground + 0.9f, KeeperZ), new Vector3(0.6f, 1.8f, 0.3f)).tag = "goaliCollider";
		Box("Arms", keeper.transform, new Vector3(0, Ground + 1.5f, KeeperZ), new Vector3(1.6f, 0.25f, 0.3f)).tag = "goaliCollider";
		GameObject keeperPos = Obj("Goalkeeper position", null, new Vector3(0, EyeHeight, KeeperZ));
		r.keeper = keeper.AddComponent<GoalkeeperScript>();
		r.keeper.goalKeeperPos = keeperPos;
		r.keeper.GoalkeeperChar = keeper.transform;

		// The Main Camera is the kick spot: the ball is made at GenerationPoint, on the ground before it.
		r.camera = Obj("Main Camera", null, new Vector3(0, EyeHeight, -30));
		r.camera.tag = "MainCamera";
		r.camera.transform.eulerAngles = new Vector3(12, 0, 0);
		r.camera.AddComponent<Camera>().fieldOfView = 40;
		r.camera.AddComponent<CameraSetting>();
		r.follow = r.camera.AddComponent<CameraScripting>();
		r.follow.target = Obj("Goal centre", null, new Vector3(0, 0, GoalLine)).transform;
		r.follow.netLength = 7;
		r.flick = r.camera.AddComponent<FlickHandlerScript>();
		r.flick._bFlickEnable = true;
		r.flick._iComfortZone = 20;
		r.flick._eFlickType = eFLICK_TYPE.Throw;
		r.flick._resHelper = r.camera.AddComponent<ResolutionHelperScript>();
		GameObject shadow = Obj("football shadow", null, new Vector3(0, Ground + 0.01f, -27));
		shadow.AddComponent<MeshRenderer>();
		r.flick._shadow = shadow.transform;
		Transform generation = Obj("GenerationPoint", r.camera.transform, new Vector3(0, Ground + BallRadius, -27)).transform;

		GameObject intro = Obj("Intro Camera", null, new Vector3(10, 1, -12));
		intro.AddComponent<Camera>();
		intro.AddComponent<CameraRotationScript>();
		GameObject clouds = Obj("Clouds", null, new Vector3(0, 30, 40));
		clouds.AddComponent<MeshRenderer>();
		ChangeOffset offset = clouds.AddComponent<ChangeOffset>();
		offset.scrollSpeedX = 0.01f;
		offset._timeLimitX = 1f;
		offset._timeLimitY = 1f;

		r.ball = Ball("Football");
		r.defender = Engine.Prefab("Defender");
		r.defender.transform.position = new Vector3(0, -1.03f, -10);
		r.defender.tag = "AIS";
		r.defender.AddComponent<BoxCollider>().center = new Vector3(0, 0.95f, 0);
		r.defender.GetComponent<BoxCollider>().size = new Vector3(0.6f, 1.9f, 0.4f);
		Clips(r.defender, "idle", "jumping left", "jumping right");
		r.defender.AddComponent<DefenderScripting>();
		r.defender.AddComponent<Defender1>();
		r.targets = Obj("Targets").AddComponent<MaskTargetLevelCreating>();
		r.targets._EasyDefender = new[] { r.defender };

		MainmenuScrManaging round = NewScreen<MainmenuScrManaging>("MainMenuScreen1");
		Image("RoundBackground", round.transform, 480, 320, 960, 640);
		CountdownStartGo go = NewScreen<CountdownStartGo>("CountDownGO");
		go._alpha = Image("GO", go.transform, 480, 320, 300, 200);
		go._alphaImage = Tex("GO penalty");
		r.screens = Manager("GameScreenManager", round, go);

		r.controller = Obj("GameController");
		r.game = r.controller.AddComponent<GameManaging>();
		r.controller.AddComponent<EventManagers>();
		r.level = r.controller.AddComponent<LevelManaging>();
		r.events = r.controller.AddComponent<EventManaging>();
		r.counter = r.controller.AddComponent<CounterScripting>();
		r.counter.enabled = false;

		GameManaging g = r.game;
		g.selectedGame = new GameManaging.SelectedGame();
		g._defender = new[] { r.defender, r.defender, r.defender };
		g._goalKeeperMat = new Material { name = "keeper kit" };
		g._goalKeeperTexture = new Texture[] { Tex("keeper kit") };
		g._goalkeeper = keeper.transform;
		g.FootballPrefabs = new GameObject[5];
		g.FootballPrefabs[0] = r.ball;
		g.ballsTexture = new Texture[] { Tex("ball") };
		g.generationPoint = generation;
		g._camRotation = intro;
		g._ScreenManager = r.screens;
		g._goalParticle = Engine.Prefab("GoalParticle");
		g._plus = Engine.Prefab("Plus");
		g._goalBoarderLine = Obj("GoalBorderLine", null, new Vector3(0, Ground, GoalLine));
		g._netGlowEffect = Obj("NetGlow", null, new Vector3(0, 0, 0.9f));
		Obj("Glow", g._netGlowEffect.transform).AddComponent<MeshRenderer>();

		LevelManaging l = r.level;
		l._cam = r.follow;
		l.GoalKeeper = keeper.transform;
		l.goalKeeperPos = keeperPos;
		l.ValueXEasy = l.ValueXMedium = l.ValueXHard = new int[0];
		l._subScreenManager = PopUps("PopUpManager", FirstPopUps);
		l._secondSubScrManager = PopUps("PopUpManager2", SecondPopUps);
		l._3rdSubScreenmanagr = PopUps("PopUpManager3", ThirdPopUps);

		EventManaging e = r.events;
		e._camSet = r.camera.GetComponent<CameraSetting>();
		e._flickHandle = r.flick;
		e._goalKeeper = r.keeper;
		e._counterSc = r.counter;
		e._changeOffset = offset;
		return r;
	}

	// The goal where the code's numbers put it, with the net's roof (TopPole, from a metre behind the
	// bar) and the side planes beyond the posts (MissedPlane) as triggers; the net and the goal trigger
	// Plane30 stand behind the target boards, which the code puts 3 m behind the goal line (a ball on
	// a board comes to rest at z -0.4876).
	static void Goal()
	{
		float width = PostRight - PostLeft, height = BarTop - Ground, mid = (PostLeft + PostRight) / 2, up = (BarTop + Ground) / 2;
		Box("Left post", null, new Vector3(PostLeft + 0.06f, up, GoalLine), new Vector3(0.12f, height, 0.12f)).tag = "Pole";
		Box("Right post", null, new Vector3(PostRight - 0.06f, up, GoalLine), new Vector3(0.12f, height, 0.12f)).tag = "Pole";
		Box("Crossbar", null, new Vector3(mid, BarTop - 0.06f, GoalLine), new Vector3(width, 0.12f, 0.12f)).tag = "Pole";
		Trigger("TopPole", new Vector3(mid, BarTop + 0.1f, (GoalLine + 2f) / 2), new Vector3(width, 0.2f, -GoalLine)).tag = "TopPole";
		Trigger("Left MissedPlane", new Vector3(PostLeft - 4f, up, GoalLine), new Vector3(8, height, 0.1f)).tag = "MissedPlane";
		Trigger("Right MissedPlane", new Vector3(PostRight + 4f, up, GoalLine), new Vector3(8, height, 0.1f)).tag = "MissedPlane";
		Trigger("Plane30", new Vector3(mid, up - 0.06f, 0), new Vector3(width - 0.24f, height - 0.12f, 0.1f)).tag = "Plane30";
		GameObject net = Obj("Net", null, new Vector3(mid, up, 1f));
		net.tag = "footballNet";
		Clips(net, NetClips);
		Box("NetBack", net.transform, new Vector3(mid, up, 1f), new Vector3(width, height, 0.1f)).tag = "GoalPost";
	}

	// A ball prefab: the kicked ball of FlickHandlerScript and FootballScript.
	public static GameObject Ball(string name)
	{
		GameObject ball = Engine.Prefab(name);
		ball.AddComponent<Rigidbody>().mass = BallMass;
		ball.AddComponent<SphereCollider>().radius = BallRadius;
		ball.AddComponent<MeshRenderer>();
		ball.AddComponent<TrailRenderer>().enabled = false;
		ball.AddComponent<FlickItemHandlerScript>().swingIndex = 1;
		ball.AddComponent<FootballScript>().dustPrefab = Engine.Prefab("Dust");
		return ball;
	}

	public static GameObject Box(string name, Transform parent, Vector3 position, Vector3 size)
	{
		GameObject g = Obj(name, parent, position);
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}
	static GameObject Trigger(string name, Vector3 position, Vector3 size)
	{
		GameObject g = Box(name, null, position, size);
		g.GetComponent<BoxCollider>().isTrigger = true;
		return g;
	}
	public static Animation Clips(GameObject g, params string[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		foreach (string c in clips) a.AddClip(new AnimationClip { name = c, length = 1f }, c);
		return a;
	}

	// A pop-up manager prefab with its screens; each pop-up closes itself after its entry (0.6 s).
	static GameObject PopUps(string name, string[] screens)
	{
		return ManagerPrefab(name, screens.Select(PopUp).ToArray()).gameObject;
	}
	static Component PopUp(string name)
	{
		GameObject p = Engine.Prefab(name);
		p.transform.position = new Vector3(0.5f, 0.7f, 0);
		p.AddComponent<MenuItemEntryAnim>()._InitialStartDelay = 0.6f;
		if (name == "ScorePopUP")
		{
			p.AddComponent<GUIText>();
			p.AddComponent<CounterTextScript>();
			return p.AddComponent<ScorePopupHandlerScript>();
		}
		if (name == "MultiplierPopUP" || name == "TimerPopUP")
		{
			GUIText text = Text(name == "TimerPopUP" ? "TimePopUP" : "multplrPopUP", p.transform, 480, name == "TimerPopUP" ? 400 : 500);
			text.gameObject.AddComponent<CounterTextScript>();
			PopUpItemManagerScript s = p.AddComponent<PopUpItemManagerScript>();
			s._multipopup = name == "MultiplierPopUP";
			s._timePopup = name == "TimerPopUP";
			return s;
		}
		p.transform.localScale = Vector3.zero;
		p.AddComponent<GUITexture>().texture = Tex(name);
		p.GetComponent<GUITexture>().pixelInset = new Rect(-150, -50, 300, 100);
		return p.AddComponent<PopUpItemManager>();
	}
}
