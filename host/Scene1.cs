// Scene 1: Time Attack. The round's shared parts, then the target boards with their lanes, the fire
// ball, the countdown, the HUD, the pause, game-over and loading screens.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// The boards stand where the code puts them: z -0.4 (MomentScript's collider, the ball's rest point).
	const float BoardZ = -0.4f;

	static void Scene1()
	{
		RoundParts r = Round();
		GameManaging g = r.game;
		GameObject fire = Ball("Fire ball");
		Obj("Fire", fire.transform);
		Obj("Flame", fire.transform);
		g.FootballPrefabs[1] = fire;

		Material normal = new Material { name = "board" }, glow = new Material { name = "board glow" };
		List<Transform> colliders = new List<Transform>();
		// The moving board: its collider is turned 90 degrees about x, so that TargetMomScript's moves
		// along the collider's own axes (up taken the other way) keep it on the board.
		Transform moving = Obj("Moving Target", null, new Vector3(2.4f, 0, BoardZ)).transform;
		Transform movingCollider = Rings("Moving Target Collider", new Vector3(2.4f, 0, BoardZ), colliders, Vector3.zero, 90);
		// MomentScript moves the diagonal collider between (-5.14, -2.48) and (1.878, 0.826), its rings
		// sitting up and right of it, inside the goal, and the board between (1.36, -1.71) and
		// (-1.45, 1.86) in its view, which is turned and stretched so that the board stays on its rings.
		Transform diagonalView = Obj("Diagonal Target View", null, new Vector3(0.083f, 0.745f, BoardZ + 2.6f)).transform;
		diagonalView.eulerAngles = new Vector3(180, 0, 0);
		diagonalView.localScale = new Vector3(2.498f, 0.927f, 1);
		Transform diagonal = Obj("Diagonal Target", diagonalView).transform;
		diagonal.localPosition = new Vector3(1.36f, -1.71f, 2.6f);
		Transform diagonalCollider = Rings("Diagonal Target Collider", new Vector3(1.878f, 0.8257884f, -0.397982f), colliders, new Vector3(1.6f, 1.5f, 0), 0);
		while (colliders.Count < 18) colliders.Add(colliders[colliders.Count % 8]);

		MaskTargetLevelCreating mask = r.targets;
		mask._collision = movingCollider;
		mask._targetCollider = colliders.ToArray();
		mask._glowMask = Glow(moving);
		mask._mat = new[] { normal, glow };
		TargetMomScript mom = mask.gameObject.AddComponent<TargetMomScript>();
		mom._target = moving;
		mom._collider = movingCollider;
		mom.targetSpeed = mom._colliderspeed = 1f;
		mom._targetEnd = Obj("Target end").transform;
		mom._targetIntial = Obj("Target start").transform;
		mom._colliderEnd = Obj("Collider end").transform;
		mom._colliderIntial = Obj("Collider start").transform;
		// The lanes: right (from the right end going left), left, and up at either side.
		Transform[] rightStart = { Point(2.4f, 0) }, rightEnd = { Point(-2.4f, 0) };
		mom._movingTarget = mom._movingCollider = mom._movingIntialPos = mom._colliderIntialPos = rightStart;
		mom._movingEndPos = mom._colliderEndPos1 = rightEnd;
		Transform[] leftStart = { Point(-2.4f, 0.5f) }, leftEnd = { Point(2.4f, 0.5f) };
		mom._movingTargetLeft = mom._movingColliderLeft = mom._movingLeftIntialPos = mom._movingColliderLeftIntialPos = leftStart;
		mom._movingLeftEndPos = mom._movingColliderLeftEndPos = leftEnd;
		Transform[] upStart = { Point(-1.6f, -0.5f), Point(1.6f, -0.5f) }, upEnd = { Point(-1.6f, 0.7f), Point(1.6f, 0.7f) };
		mom._movingTargetUp = mom._movingColliderUp = mom._movingUpIntialPos = mom._movingColliderUpIntialPos = upStart;
		mom._movingUpEndPos = mom._movingColliderUpEndPos = upEnd;
		mom._viewTargetUpPos = new Vector3(0.1775176f, 2.2f, 1.312413f);
		mom._staticTarget = Obj("Static Target", null, new Vector3(0, 0.2f, BoardZ)).transform;
		mom._staticCollider = Obj("Static Target Collider", null, new Vector3(0, 0.2f, BoardZ)).transform;
		mom._glowMask = mask._glowMask;
		mom._digonalglowTarget = Glow(diagonal);
		mom._mat = mask._mat;
		mom._targetCollider = colliders.GetRange(0, 4).ToArray();
		mom._collision = movingCollider;
		mom._TargetView = Obj("Target View").transform;
		mom._targetViewDigonal = diagonalView;
		mom._hiddenTarget1 = Obj("Hidden Target 1").transform;
		mom._hiddenTarget2 = Obj("Hidden Target 2").transform;
		mom._hiddenCollider2 = Obj("Hidden Collider 2").transform;
		mom._digonalTarget = diagonal;
		mom._digonaCollider = diagonalCollider;
		MomentScript moment = mask.gameObject.AddComponent<MomentScript>();
		moment._target = diagonal;
		moment._collider = diagonalCollider;
		moment._targetSpeed = 1f;
		moment._colliderSpeed = 1.71f;

		g._staticTarget1 = mom._staticTarget;
		g._staticCollider1 = mom._staticCollider;
		g._momentTarget1 = moving;
		g._momentCoolider1 = movingCollider;
		g._digonalTarget = diagonal;
		g._digonalTargetView = diagonalView;
		g._digonalCollider = diagonalCollider;
		g._targetView = mom._TargetView;
		r.events._targetMom = mom;
		r.events._moment = moment;

		CountdownStart3 three = NewScreen<CountdownStart3>("CountDown3");
		Image("3", three.transform, 480, 320, 200, 200);
		CountdownStart2 two = NewScreen<CountdownStart2>("CountDown2");
		Image("2", two.transform, 480, 320, 200, 200);
		CountdownStart1 one = NewScreen<CountdownStart1>("CountDown1");
		Image("1", one.transform, 480, 320, 200, 200);

		GameplayScrManaging hud = NewScreen<GameplayScrManaging>("MainMenuScreen");
		Transform h = hud.transform;
		hud._pause = Button("Pause", h, 900, 590, 80);
		hud._playerScore = HudText("ScoreText", h, 40, 620);
		HudText("MultiplierText", h, 40, 580);
		CounterTextScript clock = HudText("TimeLeftText", h, 460, 620).GetComponent<CounterTextScript>();
		clock._timecir = Image("TimeCircle", h, 440, 610, 40, 40);
		clock._timec = Texs("time circle ", 4);

		ResumeEvent resume = NewScreen<ResumeEvent>("Resume");
		Image("PauseBackground", resume.transform, 480, 320, 600, 400);
		Button("Resume", resume.transform, 480, 360);
		Button("MianMenu", resume.transform, 480, 280);

		GameOverScrManaging over = NewScreen<GameOverScrManaging>("GameOverScreen");
		Transform o = over.transform;
		over._gameOver = true;
		Image("GameOverBackground", o, 480, 320, 960, 640);
		over._currentScoreText = Text("Score", o, 400, 500);
		over._highScoreText = Text("HighScore", o, 400, 450);
		over._noOffShots = Text("Shots", o, 400, 400);
		over._accuracyText = Text("Accuracy", o, 400, 350);
		Button("Restart", o, 300, 150);
		Button("Mainmenu", o, 480, 150);
		Button("CashPlay", o, 660, 150);

		r.AddScreens(three, two, one, hud, resume, over, Loading("Loading1", true), Loading("Loading2", false));
		Effects1();
	}

	// A board's colliders under one parent: the rings center, mid and outer, each a little in front of
	// the next, then the board; the first three are the parent's first children, as the code needs.
	static Transform Rings(string name, Vector3 position, List<Transform> colliders, Vector3 offset, float turn)
	{
		Transform parent = Obj(name, null, position).transform;
		parent.eulerAngles = new Vector3(turn, 0, 0);
		string[] tags = { "center", "mid", "outer" };
		float[] sizes = { 0.36f, 0.8f, 1.3f };
		for (int i = 0; i < 3; i++)
		{
			GameObject ring = Box(tags[i], parent, position + offset + new Vector3(0, 0, -0.02f + 0.02f * i), new Vector3(sizes[i], sizes[i], 0.1f));
			ring.tag = tags[i];
			ring.transform.rotation = Quaternion.identity;
			colliders.Add(ring.transform);
		}
		Transform board = Box("BoardCollider", parent, position + offset + new Vector3(0, 0, 0.04f), new Vector3(1.7f, 1.7f, 0.1f)).transform;
		board.rotation = Quaternion.identity;
		colliders.Add(board);
		return parent;
	}
	// The rings that glow, as the board's visual children.
	static Transform[] Glow(Transform board)
	{
		string[] names = { "Center ring", "Mid ring", "Outer ring" };
		Transform[] rings = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			rings[i] = Obj(names[i], board).transform;
			rings[i].localPosition = Vector3.zero;
			rings[i].gameObject.AddComponent<MeshRenderer>();
		}
		return rings;
	}
	static Transform Point(float x, float y) { return Obj("Lane point", null, new Vector3(x, y, BoardZ)).transform; }

	static GUIText HudText(string name, Transform parent, float x, float y)
	{
		GUIText text = Text(name, parent, x, y);
		text.gameObject.AddComponent<CounterTextScript>();
		text.gameObject.AddComponent<ScoreScallingScript>()._Curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(0.5f, 1.3f), new Keyframe(1, 1));
		return text;
	}
	static Loading1 Loading(string name, bool restart)
	{
		Loading1 l = NewScreen<Loading1>(name);
		l._delay = 1f;
		l.restart = restart;
		Image("LoadingBackground", l.transform, 480, 320, 960, 640);
		return l;
	}
}
