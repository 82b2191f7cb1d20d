// The tournament: the team pick and group draw in scene 0, then the matches of scene 2 (jobs 15-22).
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : Play
{
	int Pref(string key) { return PlayerPrefs.GetInt(key); }

	[Fact]
	public void EnteringNeedsAPickedTeamThenDrawsTheGroupAndLoadsScene2()
	{
		Start();
		Run("wait 5", "tap TournamentMode", "wait 0.5");
		Assert.True(Has("screen SelectionPopUp"));
		Assert.True(Host.Find("Nation").transform.localScale.x > 0);
		Assert.NotEqual(1, Pref("Mode"));
		Run("wait 1");
		Assert.Null(Host.Find("SelectionPopUpManager(Clone)"));
		for (int i = 0; i < 16; i++) Run("tap RIGHTBUTTON1111111");
		Run("tap TournamentMode", "wait 1");
		Assert.True(Has("screen GROUPE"));
		Assert.Equal(1, Pref("Mode"));
		Assert.Equal(1, Pref("CashPlay"));
		int[] opponents = { Pref("OppCountry"), Pref("OppCountry1"), Pref("OppCountry2") };
		Assert.Equal(new[] { 17, 18, 19 }, opponents.OrderBy(c => c));
		Assert.Contains("Switzerland: [your team]", Look());
		Run("tap Next", "wait 1");
		Assert.True(Has("screen LoadingScreen1"));
		Assert.True(Has("scene 2"));
	}

	[Fact]
	public void EveryGroupDrawsItsOwnThreeOpponents()
	{
		for (int group = 0; group < 8; group++)
		{
			Start();
			PlayerPrefs.SetInt("FirstTimeCall", 1);
			PlayerPrefs.SetInt("SelectedCountry", group * 4 + 2);
			Run("wait 5", "tap TournamentMode", "wait 1");
			Assert.True(Has("screen GROUP" + (char)('A' + group)));
			int[] opponents = { Pref("OppCountry"), Pref("OppCountry1"), Pref("OppCountry2") };
			Assert.Equal(new[] { 0, 1, 3 }.Select(i => group * 4 + i), opponents.OrderBy(c => c));
			Assert.Contains(Scenes.Countries[group * 4 + 2] + ": [your team]", Look());
		}
	}
}
