// The scene effects (job 25): each effect component on the object of the scene where the game shows
// it, with the inspector values it needs. Each scene's builder ends with one call here.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	// Scene 0: the pulse of the main menu's Time Attack button (ButtonAnimation, which the menu never
	// starts itself) and the frame counter on the Main Camera.
	static void Effects0()
	{
		GameObject play = Part("ScreenManager", "NewMainMenuScreen11", "TimeAttacked");
		// Sized by its scale (the same rectangle), so that a pulse of the scale shows.
		play.transform.localScale = new Vector3(150f / Screen.width, 50f / Screen.height, 1);
		play.guiTexture.pixelInset = new Rect(0, 0, 0, 0);
		play.AddComponent<ButtonAnimation>();
		GameObject.Find("Main Camera").AddComponent<FPSScript>();
	}

	// An object of a screen prefab on the scene's ScreenManager of that name.
	static GameObject Part(string manager, string screen, string name)
	{
		GameObject s = GameObject.Find(manager).GetComponent<ScreenManager>()._screens.First(g => g.name == screen);
		return s.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
	}
}
