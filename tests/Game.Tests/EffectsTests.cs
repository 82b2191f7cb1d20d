// The tutorial, the round screen's mute buttons and the scene effects.
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : Play
{
	// A round scene, in the mode it is played in, one frame after it is built.
	void Scene(int level)
	{
		Start();
		PlayerPrefs.SetInt("Mode", level == 1 ? 2 : 1);
		Application.LoadLevel(level);
		Run("wait 0.04");
	}

	// The round menu leaves as it starts (its Start starts the round), so it never takes a tap. A copy
	// of its screen, told which ScreenManager it belongs to, starts the round too, then stays and
	// takes its own buttons' taps.
	void RoundMenu()
	{
		ScreenManager screens = Live<ScreenManager>("GameScreenManager");
		GameObject menu = (GameObject)Object.Instantiate(screens._screens.First(s => s.name == "MainMenuScreen1"));
		menu.name = "MainMenuScreen1";
		menu.GetComponent<MainmenuScrManaging>()._screenManager = screens;
		Run("wait 0.1");
		Clear();
	}

	[Fact]
	public void TheTutorialGoesThroughItsPagesAndBackToTheRound()
	{
		Scene(1);
		RoundMenu();
		Run("tap HowToPlay", "tap Next1", "tap Back2", "tap Next1");
		foreach (string next in new[] { "Next2", "Next3", "Next4", "Next5", "Next6" }) Run("wait 0.1", "tap " + next);
		Run("wait 0.1");
		string[] pages = { "Tutorial1", "Tutorial2", "Tutorial1", "Tutorial2", "Tutorial67", "Tutorial74", "Tutorial75", "Tutorial7", "MainMenuScreen1", "CountDown3" };
		Assert.Equal(pages, Lines.Where(l => l.StartsWith("screen ")).Select(l => l.Substring(7)));
		// A click a tap, and the round menu's own as it starts the round again.
		Assert.Equal(10, Lines.Count(l => l == "sound: button click"));
	}

	[Fact]
	public void TheRoundMenuMutesAndRestoresMusicAndEffectsAndKeepsTheSettings()
	{
		Scene(1);
		RoundMenu();
		Run("tap musicOff", "tap sfxOff");
		Assert.Equal(0f, Host.Find("MusicBox").audio.volume);
		Assert.Equal(0f, Host.Find("SoundFXBox").audio.volume);
		Assert.Subset(Engine.Prefs().ToHashSet(), new[] { "BGVolumeMute = 1", "MusicStatus = 1", "SFXVolumeMute = 1", "SFXStatus = 1" }.ToHashSet());
		Scene(1);
		Assert.Equal(0f, Host.Find("MusicBox").audio.volume);
		Assert.Equal(0f, Host.Find("SoundFXBox").audio.volume);
		RoundMenu();
		Run("tap sfxOn", "tap musicOn");
		// The first click is made while the effects are still muted.
		Assert.Equal(1, Lines.Count(l => l == "sound: sfx-click"));
		Assert.Equal(1f, Host.Find("MusicBox").audio.volume);
		Assert.Equal(1f, Host.Find("SoundFXBox").audio.volume);
		Assert.Subset(Engine.Prefs().ToHashSet(), new[] { "BGVolumeMute = 0", "MusicStatus = 1", "SFXVolumeMute = 0", "SFXStatus = 0" }.ToHashSet());
	}

	[Fact]
	public void TheBrokenTargetSplitsIntoEveryThirdTriangleOfEachPartAndIsGone()
	{
		Scene(1);
		// Its board's two parts have 8 and 16 triangles; a piece is named by its first index / 3.
		string[] pieces = { "Triangle 0", "Triangle 3", "Triangle 6", "Triangle 0", "Triangle 3", "Triangle 6", "Triangle 9", "Triangle 12", "Triangle 15" };
		Assert.Equal(pieces, Engine.Objects().Where(g => g.name.StartsWith("Triangle")).Select(g => g.name));
		Assert.False(Host.Find("Broken Target").renderer.enabled);
		Run("wait 1.3");
		Assert.Null(Host.Find("Broken Target"));
		Assert.DoesNotContain(Engine.Objects(), g => g.name.StartsWith("Triangle"));
	}

	[Fact]
	public void TheStandsAreOneMeshInTheirOwnSpace()
	{
		Scene(1);
		Transform stands = Host.Find("Stands").transform;
		Mesh all = stands.GetComponent<MeshFilter>().sharedMesh;
		Assert.True(stands.renderer.enabled);
		Assert.Equal("stands", stands.renderer.sharedMaterial.name);
		Assert.Equal(12, all.vertices.Length);
		for (int k = 0; k < 3; k++)
		{
			Transform block = stands.GetChild(k);
			Mesh m = block.GetComponent<MeshFilter>().sharedMesh;
			Assert.False(block.renderer.enabled);
			for (int v = 0; v < 4; v++)
				Assert.True(Vector3.Distance(stands.InverseTransformPoint(block.TransformPoint(m.vertices[v])), all.vertices[4 * k + v]) < 1e-3f);
			Assert.Equal(m.triangles.Select(t => t + 4 * k), all.triangles.Skip(6 * k).Take(6));
		}
	}

	[Fact]
	public void TheGoalParticlesAndTheFlashRemoveThemselves()
	{
		Scene(1);
		// As a goal makes it.
		GameObject goal = (GameObject)Object.Instantiate(GameManaging.instance._goalParticle);
		Run("wait 0.9");
		Assert.NotNull(Host.Find("Goal flash"));
		Run("wait 0.3");
		Assert.Null(Host.Find("Goal flash"));
		Assert.True(goal != null);
		Run("wait 1");
		Assert.True(goal == null);
		Scene(2);
		goal = (GameObject)Object.Instantiate(GameManaging.instance._goalParticle);
		Run("wait 0.4");
		Assert.True(goal != null);
		Run("wait 2");
		Assert.True(goal == null);
		// Kept for reuse: only deactivated.
		goal = (GameObject)Object.Instantiate(GameManaging.instance._goalParticle);
		goal.GetComponent<AutoDestructShuriken>().OnlyDeactivate = true;
		Run("wait 2.4");
		Assert.True(goal != null);
		Assert.False(goal.activeSelf);
	}

	[Fact]
	public void TheSlidingTargetSweepsBetweenItsBoundsHoweverItIsTurned()
	{
		Scene(1);
		Transform board = Host.Find("Sliding Target").transform;
		board.eulerAngles = new Vector3(0, 90, 0);
		float low = 4, high = 4;
		for (int i = 0; i < 300; i++)
		{
			Host.Frame();
			low = Mathf.Min(low, board.position.x);
			high = Mathf.Max(high, board.position.x);
		}
		Assert.True(low < -3.9f && high < 4.1f);
	}

	[Fact]
	public void TheFlagsCircleOnWithoutAJumpWhenTheirAngleWraps()
	{
		Scene(2);
		FlagMotionScript stand = Host.Find("Flag1").GetComponent<FlagMotionScript>();
		FlagMotion loose = new GameObject("Loose flag").AddComponent<FlagMotion>();
		// 7.2 radians a frame: the angle passes 360 within a second.
		stand._Speed = loose._Speed = 360;
		foreach (Transform flag in new[] { stand.transform, loose.transform })
		{
			double last = double.NaN;
			for (int i = 0; i < 80; i++)
			{
				Host.Frame();
				double angle = System.Math.Atan2(flag.localPosition.x / 1.5, flag.localPosition.z / 3);
				if (!double.IsNaN(last)) Assert.Equal(0, System.Math.IEEERemainder(angle - last - 7.2, 2 * System.Math.PI), 2);
				last = angle;
			}
		}
	}

	[Fact]
	public void WithoutAnEffectsBoxEffectsAreSilent()
	{
		Start();
		Object.Destroy(GameObject.Find("SoundFXBox"));
		Run("wait 0.1");
		SoundManager1.Instance.PlaySFX("button click");
		Assert.False(Has("sound: button click"));
	}

	[Fact]
	public void TheButtonPulseGrowsShrinksAndRepeats()
	{
		Start();
		Run("wait 5");
		Transform button = Host.Find("TimeAttacked").transform;
		float x = button.localScale.x;
		button.GetComponent<ButtonAnimation>().StartAnimation();
		foreach (float scale in new[] { 1.2f, 1f, 1.2f, 1f })
		{
			Run("wait 1.02");
			Assert.Equal(scale, button.localScale.x / x, 0.02f);
		}
	}
}
