// The screen framework as scene 0 joins it: ScreenManager, GUIItemsManager, GUIItem and GUIItemButton.
using UnityEngine;
using Xunit;

public class FrameworkTests : Play
{
	[Fact]
	public void AScreenSettlesTakesATapAndLeavesForTheNext()
	{
		Start();
		Run("wait 5");
		Assert.True(Has("screen NewMainMenuScreen11"));
		Clear();
		Run("tap CountrySelectionButton", "wait 0.5");
		Assert.True(Has("screen countrySelection"));
		Assert.Null(Host.Find("NewMainMenuScreen11"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void TheLastLoadScreenOfAFrameWinsAndAnUnknownNameIsIgnored()
	{
		Start();
		Run("wait 5");
		Clear();
		// Three requests in one frame: only the last known name takes effect, so countrySelection
		// never shows, and the unknown name leaves LoadingScreen1 in place.
		ScreenManager screens = Live<ScreenManager>("ScreenManager");
		screens.LoadScreen("countrySelection");
		screens.LoadScreen("LoadingScreen1");
		screens.LoadScreen("nothing");
		Run("wait 0.2");
		Assert.False(Has("screen countrySelection"));
		Assert.True(Has("screen LoadingScreen1"));
	}

	[Fact]
	public void ClosingTwiceClosesOnce()
	{
		Start();
		Run("wait 5", "tap TournamentMode", "wait 0.1");
		ScreenManager popup = Live<ScreenManager>("SelectionPopUpManager(Clone)");
		// The second close comes before the first has finished, and it must neither close anything
		// again nor raise an error.
		popup.closeScreenManager();
		popup.closeScreenManager();
		Run("wait 2");
		Assert.Null(Host.Find("SelectionPopUpManager(Clone)"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void ADisabledButtonIgnoresTaps()
	{
		Start();
		Run("wait 5");
		// While the button is disabled, a tap sends no request; enabling it again lets the same
		// tap through.
		Live<GUIItemButton>("Achivement").setDisabled(true);
		Run("tap Achivement");
		Assert.False(Has("request Show_Achievement"));
		Live<GUIItemButton>("Achivement").setDisabled(false);
		Run("tap Achivement");
		Assert.True(Has("request Show_Achievement"));
	}

	[Fact]
	public void TheBackKeyCountsOnlyOnceTheScreenIsSettled()
	{
		Start();
		while (Host.Find("NewMainMenuScreen11") == null) Host.Frame();
		Run("back");
		Assert.False(Has("request ApplicationQuit"));
		Run("back");
		Assert.True(Has("request ApplicationQuit"));
	}
}
