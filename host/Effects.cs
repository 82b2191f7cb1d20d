// The scene effects: each effect component on the object of the scene where the game shows
// it, with the inspector values it needs. Each scene's builder ends with one call here. The round
// scenes also get here what their shared screens lack: the buttons of "MainMenuScreen1" and the
// tutorial pages.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	// Scene 0: the frame counter on the Main Camera (the Time Attack button's pulse, ButtonAnimation,
	// is built with the button in Scene0).
	static void Effects0()
	{
		GameObject.Find("Main Camera").AddComponent<FPSScript>();
	}

	// Scene 1, Time Attack: the props above and beside the goal, which carry no collider so that no
	// shot meets them; the time bar, the finger's trail, the boards, the stands and a floodlight's beam.
	static void Effects1()
	{
		GameManaging g = RoundEffects();
		g._goalParticle.AddComponent<CFX_AutoDestructShuriken>();

		// The bonus target grows in, then moves as the goal count sets its way (along the wave points).
		ZoomingObjectScript zoom = Board("Bonus Target", new Vector3(0, 2.4f, BoardZ)).AddComponent<ZoomingObjectScript>();
		zoom._scaleValue = 1f;
		zoom._timeFactor = 2f;
		g._WavePoints = new Transform[5];
		for (int i = 0; i < 5; i++) g._WavePoints[i] = Obj("Wave point", null, new Vector3(-3 + 1.5f * i, 2.4f + 0.4f * (i % 2), BoardZ)).transform;

		// The target that can break: it slides to and fro; its board splits, its glow shows on a hit.
		GameObject split = Obj("Split Target", null, new Vector3(-3, 3.3f, BoardZ));
		TargetMomentScript slide = split.AddComponent<TargetMomentScript>();
		slide._currentMomentstate = TargetMomentScript.eMomentState.HorizontalMoment;
		slide._movingIntialPoint = split.transform.position;
		slide._movingEndingPoint = new Vector3(3, 3.3f, BoardZ);
		slide._speed = 1f;
		TargetSplitManagerScript breaker = split.AddComponent<TargetSplitManagerScript>();
		breaker._targetMoment = slide;
		breaker._split = new[] { Board("Split Board", split.transform.position, split.transform).AddComponent<SplitObjectScript>() };
		GameObject glow = Board("Split Glow", split.transform.position, split.transform);
		glow.SetActive(false);
		breaker._targetObject = new[] { glow.transform };

		ChangePostionScript across = Board("Sliding Target", new Vector3(4, 4.2f, BoardZ)).AddComponent<ChangePostionScript>();
		across._intialPos = 4f;
		across._endPos = -4f;
		across.i = 1.5f;
		DigonalMoveScript diagonal = Board("Diagonal Board", new Vector3(-7, 4, BoardZ)).AddComponent<DigonalMoveScript>();
		diagonal._target = diagonal.transform;
		diagonal._finalPos = Obj("Diagonal Board end", null, new Vector3(-5, 2, BoardZ)).transform;
		diagonal._speed = 0.5f;
		// Nothing in the game starts a split, and this one splits as it starts: it breaks as the round opens.
		Board("Broken Target", new Vector3(6, 3, BoardZ)).AddComponent<SplitMeshIntoTriangles>();

		GameObject bar = Obj("Time Bar", GameObject.Find("Main Camera").transform);
		bar.transform.localPosition = new Vector3(0, 0.35f, 1);
		bar.AddComponent<MeshRenderer>().material = new Material { name = "time bar" };
		bar.AddComponent<TimeBar>();
		Obj("Mouse Trail").AddComponent<TrailRenderer>().gameObject.AddComponent<MouseTrailScript>();

		GameObject boards = Obj("Ad Boards", null, new Vector3(0, -0.6f, 6));
		OffSetManagerScript scroll = boards.AddComponent<MeshRenderer>().gameObject.AddComponent<OffSetManagerScript>();
		scroll._mMyMaterial = boards.renderer.material = new Material { name = "ad boards" };
		scroll._fSpeedX = 0.004f;

		// The stands behind the goal, turned to face the pitch: three blocks, one material, one mesh.
		GameObject stands = Obj("Stands", null, new Vector3(0, 2, 20));
		stands.transform.eulerAngles = new Vector3(0, 180, 0);
		Material seats = new Material { name = "stands" };
		for (int i = 0; i < 3; i++)
		{
			GameObject block = Obj("Stand", stands.transform, new Vector3(-12 + 12 * i, 2 + i, 20));
			block.AddComponent<MeshFilter>().sharedMesh = Quad(10, 4);
			block.AddComponent<MeshRenderer>().sharedMaterial = seats;
		}
		stands.AddComponent<CombineChildrenScript>();
		GameObject beam = Obj("Floodlight Beam", null, new Vector3(25, 12, 30));
		beam.AddComponent<MeshRenderer>();
		Light light = beam.AddComponent<Light>();
		light._minValue = 0.6f;
		light._maxValue = 1f;
	}

	// Scene 2, the tournament: the sun's flare and a boat beyond the stadium.
	static void Effects2()
	{
		GameManaging g = RoundEffects();
		g._goalParticle.AddComponent<AutoDestructShuriken>();
		GameObject flare = Obj("Lens Flare", null, new Vector3(-20, 25, 60));
		flare.AddComponent<MeshRenderer>();
		flare.AddComponent<LenseflareScripting>()._ResetTime = 0.5f;
		Obj("Boat", null, new Vector3(40, -0.15f, 90)).AddComponent<MeshRenderer>().gameObject.AddComponent<BobbingBoatScript>();
	}

	// What both round scenes share: the round menu's buttons and the tutorial pages on the round's
	// ScreenManager, the net glow's scrolling texture and render queue, and the goal particle (which
	// each scene makes remove itself) with its flash that removes itself after a second.
	static GameManaging RoundEffects()
	{
		ScreenManager screens = GameObject.Find("GameScreenManager").GetComponent<ScreenManager>();
		Transform menu = screens._screens.First(s => s.name == "MainMenuScreen1").transform;
		Button("Play", menu, 480, 380);
		Button("HowToPlay", menu, 480, 300);
		string[] mute = { "musicOn", "musicOff", "sfxOn", "sfxOff" };
		for (int i = 0; i < mute.Length; i++) Button(mute[i], menu, 120 + 240 * i, 580, 200);
		screens._screens = screens._screens.Concat(TutorialPages()).ToArray();

		GameManaging g = GameObject.Find("GameController").GetComponent<GameManaging>();
		GameObject net = g._netGlowEffect.GetComponentsInChildren<MeshRenderer>()[0].gameObject;
		OffSetManagerGoalScript shine = net.AddComponent<OffSetManagerGoalScript>();
		shine._mMyMaterial = net.renderer.material = new Material { name = "net glow" };
		shine._fSpeedY = 0.01f;
		net.AddComponent<SetRenderQueue>();
		g._goalParticle.AddComponent<ParticleSystem>().duration = 1f;
		GameObject flash = Obj("Goal flash", g._goalParticle.transform);
		flash.AddComponent<MeshRenderer>();
		flash.AddComponent<AutoDestructGoalScript>().time = 1f;
		return g;
	}

	// The pages in their order, each with its Next and Back (Back1 leaves for the round menu); the
	// last page also holds the seventh pair and its picture, the item "Tutorial8".
	static GameObject[] TutorialPages()
	{
		string[] pages = { "Tutorial1", "Tutorial2", "Tutorial67", "Tutorial74", "Tutorial75", "Tutorial7" };
		GameObject[] made = new GameObject[pages.Length];
		for (int i = 0; i < pages.Length; i++)
		{
			Transform page = NewScreen<TutorialScrManaging>(pages[i]).transform;
			Image("TutorialBackground", page, 480, 320, 960, 640);
			if (i < 5) Image(pages[i] + " picture", page, 480, 360, 600, 400);
			Button("Back" + (i + 1), page, 120, 60);
			Button("Next" + (i + 1), page, 840, 60);
			made[i] = page.gameObject;
		}
		Transform last = made[5].transform;
		Image("Tutorial8", last, 480, 360, 600, 400).gameObject.AddComponent<GUIItem>();
		Button("Back7", last, 120, 360, 100);
		Button("Next7", last, 840, 360, 100);
		return made;
	}

	// A target board's mesh and renderer, without a collider: a disc of 8 triangles (the board) and a
	// ring of 16 (its rings) around it, each part with its own material.
	static GameObject Board(string name, Vector3 position, Transform parent = null)
	{
		GameObject b = Obj(name, parent, position);
		Mesh m = new Mesh { name = "target board" };
		Vector3[] v = new Vector3[17];
		Vector2[] uv = new Vector2[17];
		for (int i = 1; i < 17; i++)
		{
			float a = (i - 1) % 8 * Mathf.PI / 4, r = i <= 8 ? 0.4f : 0.8f;
			v[i] = new Vector3(Mathf.Cos(a) * r, Mathf.Sin(a) * r, 0);
			uv[i] = new Vector2(v[i].x + 0.5f, v[i].y + 0.5f);
		}
		uv[0] = new Vector2(0.5f, 0.5f);
		m.vertices = v;
		m.uv = uv;
		m.normals = Enumerable.Repeat(Vector3.back, 17).ToArray();
		m.subMeshCount = 2;
		m.SetTriangles(Enumerable.Range(0, 8).SelectMany(i => new[] { 0, 1 + i, 1 + (i + 1) % 8 }).ToArray(), 0);
		m.SetTriangles(Enumerable.Range(0, 8).SelectMany(i => new[] { 1 + i, 9 + i, 1 + (i + 1) % 8, 1 + (i + 1) % 8, 9 + i, 9 + (i + 1) % 8 }).ToArray(), 1);
		b.AddComponent<MeshFilter>().sharedMesh = m;
		b.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material { name = "board" }, new Material { name = "rings" } };
		return b;
	}

	static Mesh Quad(float w, float h)
	{
		return new Mesh
		{
			name = "quad",
			vertices = new[] { new Vector3(-w / 2, -h / 2, 0), new Vector3(w / 2, -h / 2, 0), new Vector3(w / 2, h / 2, 0), new Vector3(-w / 2, h / 2, 0) },
			normals = Enumerable.Repeat(Vector3.back, 4).ToArray(),
			uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 1) },
			triangles = new[] { 0, 2, 1, 0, 3, 2 }
		};
	}
}
