// Scene 0: launch, main menu, sound, team pick, store requests, Time Attack start.
using UnityEngine;
using Xunit;

/// <summary>
/// Every test begins with Start, which zeroes the game's writable static value fields and launches
/// the host on this instance's own prefs file. Settings written in one test never reach another,
/// while a second Start within the same test keeps them.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void LaunchWaitsThenShowsTheMainMenu()
	{
		Start();
		// The two waits bracket the moment the menu appears: it is absent at 3.9 s and present by
		// 4.9 s, so the other tests wait 5 s before tapping anything.
		Run("wait 3.9");
		Assert.False(Has("screen NewMainMenuScreen11"));
		Run("wait 1");
		Assert.True(Has("screen NewMainMenuScreen11"));
		// Has matches one whole output line, so each request must be printed exactly as written
		// here.
		Assert.True(Has("request Initialize") && Has("request Hide_Banner_Ads"));
		Assert.Contains("ToStates = 0", Engine.Prefs());
		Assert.Contains("Sound: [sound on]", Look());
	}

	[Fact]
	public void SoundFlipsAndIsKeptForTheNextLaunch()
	{
		Start();
		Run("wait 5", "tap Sound");
		Assert.Contains("Audio = 1", Engine.Prefs());
		// Sound off mutes both the global listener and the camera's own audio source, and stores
		// Audio = 1. The second launch reads that value back before the menu shows.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, Host.Find("Main Camera").audio.volume);
		Start();
		Run("wait 5");
		Assert.Contains("Sound: [sound off]", Look());
		Assert.Equal(0f, AudioListener.volume);
		Run("tap Sound");
		Assert.Contains("Audio = 0", Engine.Prefs());
		Assert.Equal(1f, AudioListener.volume);
		Assert.Contains("Sound: [sound on]", Look());
	}

	[Fact]
	public void TheArrowsStepTheTeamAndCountrySelectionReturns()
	{
		Start();
		// From team 0, four right taps and one left tap end on index 3, which the menu names
		// Cameroon. One more right tap gives index 4, the first team of Group B, since the groups
		// come in blocks of four.
		Run("wait 5", "tap RIGHTBUTTON1111111", "tap RIGHTBUTTON1111111", "tap RIGHTBUTTON1111111", "tap RIGHTBUTTON1111111", "tap LEFTBUUTON22222222");
		Assert.Contains("SelectedCountry = 3", Engine.Prefs());
		Assert.Contains("CountryName: Cameroon", Look());
		Run("tap RIGHTBUTTON1111111");
		Assert.Contains("GroupName: Group B", Look());
		Run("tap CountrySelectionButton", "wait 0.5");
		Assert.NotNull(Host.Find("CountryScroll(Clone)"));
		Run("back", "wait 0.5");
		Assert.NotNull(Host.Find("NewMainMenuScreen11"));
		Assert.Null(Host.Find("CountryScroll(Clone)"));
	}

	[Fact]
	public void TheArrowsStopAtTheFirstAndTheLastTeam()
	{
		Start();
		// The arrows clamp rather than wrap. Left at index 0 and right at index 31 leave the index
		// unchanged and log no engine error.
		Run("wait 5", "tap LEFTBUUTON22222222");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Contains("CountryName: Brazil", Look());
		Assert.Equal(0, Engine.Errors);
		Start();
		PlayerPrefs.SetInt("SelectedCountry", 31);
		Run("wait 5", "tap RIGHTBUTTON1111111");
		Assert.Equal(31, PlayerPrefs.GetInt("SelectedCountry"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void StoreAndSocialButtonsSendTheirRequests()
	{
		Start();
		// The 0.1 s wait lets the native answer arrive. It comes back false unless purchases are
		// paid, so Removeaddsave stays unwritten. The back key on the main menu then asks to quit.
		Run("wait 5", "tap Removeadd", "wait 0.1", "tap Achivement", "tap GameCenter", "back");
		Assert.True(Has("request InAppNonConsumable 1"));
		Assert.True(Has("answer InAppNonConsumable 1 false"));
		Assert.True(Has("request Show_Achievement") && Has("request Show_Score") && Has("request ApplicationQuit"));
		Assert.DoesNotContain("Removeaddsave = 1", Engine.Prefs());
	}

	[Fact]
	public void APaidPurchaseDisablesRemoveAdsNowAndOnTheNextLaunch()
	{
		Start();
		NativeSide.PayPurchases = true;
		Run("wait 5", "tap Removeadd", "wait 0.1");
		Assert.Contains("Removeaddsave = 1", Engine.Prefs());
		Start();
		Run("wait 5");
		// Clear drops the first launch's output, so the later check sees only what the second
		// launch's tap sends.
		Clear();
		Run("tap Removeadd");
		Assert.False(Has("request InAppNonConsumable 1"));
	}

	[Fact]
	public void TheBuildTypeHidesItsButtons()
	{
		Start();
		// When set before the menu appears, the Custom build type hides the Achivement, GameCenter
		// and Removeadd buttons but keeps TimeAttacked.
		NativeSide.BuildType = eEXTERNAL_Build_Type.Custom;
		Run("wait 5");
		string look = Look();
		Assert.DoesNotContain("Achivement:", look);
		Assert.DoesNotContain("GameCenter:", look);
		Assert.DoesNotContain("Removeadd:", look);
		Assert.Contains("TimeAttacked:", look);
	}

	[Fact]
	public void TimeAttackedStartsScene1ThroughTheLoadingScreen()
	{
		Start();
		Run("wait 5", "tap TimeAttacked", "wait 1");
		Assert.True(Has("request Hide_FullScreen_Ads"));
		Assert.True(Has("screen LoadingScreen1"));
		Assert.True(Has("scene 1"));
		Assert.Contains("Mode = 2", Engine.Prefs());
		Assert.Contains("CashPlay = 1", Engine.Prefs());
	}

	[Fact]
	public void TimeAttackedCashPlayedOnlyWritesTheMode()
	{
		Start();
		// Unlike TimeAttacked, this button only writes CashPlay = 2 and loads no scene within the
		// second.
		Run("wait 5", "tap TimeAttackedCashPlayed", "wait 1");
		Assert.Contains("CashPlay = 2", Engine.Prefs());
		Assert.False(Has("scene 1"));
	}

	[Fact]
	public void MenuButtonsCountOnlyOnceTheMenuIsSettled()
	{
		Start();
		while (Host.Find("NewMainMenuScreen11") == null) Host.Frame();
		MainMenuEvent menu = Live<MainMenuEvent>("NewMainMenuScreen11");
		GUIItem button = Live<GUIItem>("TimeAttacked");
		// Frames are stepped only until the menu object exists, so this first selection reaches
		// the menu on its very first frame, where it is ignored. The same selection 0.1 s later is
		// accepted.
		menu.OnSelectedEvent(button);
		Assert.False(Has("request Hide_FullScreen_Ads"));
		Run("wait 0.1");
		menu.OnSelectedEvent(button);
		Assert.True(Has("request Hide_FullScreen_Ads"));
	}
}
