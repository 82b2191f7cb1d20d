// The scenes the game's scripts expect, built in code: only the objects, tags, components and
// inspector values that the scripts read. Textures and sound clips are blank placeholders.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// The sounds the game asks for by name.
	static readonly string[] SoundNames = {
		"blocked", "Bullseye (1)", "button click", "buzzer (alarm)", "clean strike", "efx- football kick", "efx- game over1",
		"efx- goal miss 1", "efx- goal miss 2", "efx- popup- absolute thunder", "efx-post hit", "Go-mach start whistle", "Middle (1)",
		"New crowd cheer", "Outside (1)", "Pole hit", "right on", "sfx-click", "Timer", "top corner", "efx- Crowd idle" };

	// The 32 teams in their groups of four (A = 0-3 ... H = 28-31).
	public static readonly string[] Countries = {
		"Brazil", "Croatia", "Mexico", "Cameroon", "Spain", "Netherlands", "Chile", "Australia",
		"Colombia", "Greece", "Ivory Coast", "Japan", "Uruguay", "Costa Rica", "England", "Italy",
		"Switzerland", "Ecuador", "France", "Honduras", "Argentina", "Bosnia", "Iran", "Nigeria",
		"Germany", "Portugal", "Ghana", "USA", "Belgium", "Algeria", "Russia", "Korea" };

	public static void Register()
	{
		foreach (string s in SoundNames) Engine.AddResource(s, Clip(s));
		Engine.RegisterScene(0, Scene0);
		Engine.RegisterScene(1, Scene1);
		Engine.RegisterScene(2, Scene2);
	}

	public static GameObject Obj(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent;
		return g;
	}
	public static GameObject Obj(string name, Transform parent, Vector3 position)
	{
		GameObject g = Obj(name, parent);
		g.transform.position = position;
		return g;
	}
	public static Texture2D Tex(string name) { return new Texture2D(2, 2) { name = name }; }
	public static Texture2D[] Texs(string prefix, int count)
	{
		Texture2D[] t = new Texture2D[count];
		for (int i = 0; i < count; i++) t[i] = Tex(prefix + i);
		return t;
	}
	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	// A GUITexture centred at screen pixel (x, y), w by h pixels.
	public static GUITexture Image(string name, Transform parent, float x, float y, float w = 100, float h = 50, Texture texture = null)
	{
		GameObject g = Obj(name, parent);
		g.transform.position = new Vector3(x / Screen.width, y / Screen.height, 0);
		g.transform.localScale = Vector3.zero;
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		t.texture = texture ?? Tex(name);
		return t;
	}
	// A GUIText whose upper left corner is at screen pixel (x, y).
	public static GUIText Text(string name, Transform parent, float x, float y, string text = "")
	{
		GameObject g = Obj(name, parent);
		g.transform.position = new Vector3(x / Screen.width, y / Screen.height, 0);
		GUIText t = g.AddComponent<GUIText>();
		t.text = text;
		return t;
	}
	public static GUIItemButton Button(string name, Transform parent, float x, float y, float w = 150, float h = 50)
	{
		GUITexture t = Image(name, parent, x, y, w, h);
		GUIItemButton b = t.gameObject.AddComponent<GUIItemButton>();
		b._texNormalState = (Texture2D)t.texture;
		b._texSelectedState = Tex(name + " pressed");
		return b;
	}

	// A screen: a prefab named as the screen, holding its manager script.
	public static T NewScreen<T>(string name) where T : GUIItemsManager
	{
		return Engine.Prefab(name).AddComponent<T>();
	}
	// A ScreenManager in the scene with these screen prefabs; it starts on the first.
	public static ScreenManager Manager(string name, params Component[] screens)
	{
		return Fill(Obj(name).AddComponent<ScreenManager>(), screens);
	}
	// A ScreenManager prefab, for the scripts that instantiate one (pop-ups, sub screens).
	public static ScreenManager ManagerPrefab(string name, params Component[] screens)
	{
		return Fill(Engine.Prefab(name).AddComponent<ScreenManager>(), screens);
	}
	static ScreenManager Fill(ScreenManager m, Component[] screens)
	{
		List<GameObject> list = new List<GameObject>();
		foreach (Component s in screens) list.Add(s.gameObject);
		m._screens = list.ToArray();
		return m;
	}

	// The two sound players the game finds by name.
	public static void SoundBoxes()
	{
		Obj("SoundFXBox").AddComponent<AudioSource>().gameObject.AddComponent<SoundPlayer1>();
		GameObject music = Obj("MusicBox");
		music.AddComponent<AudioSource>().loop = true;
		music.AddComponent<MusicPlayer1>();
	}
}
