// Scene 0: the launch screen, the main menu, the team pick, the group screens and the loading screen.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The camera is made first because Effects0 finds "Main Camera" by name. The screens come
	/// next, and one ScreenManager collects all of them at the end.
	/// </summary>
	static void Scene0()
	{
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioListener>();
		AudioSource music = cam.AddComponent<AudioSource>();
		music.clip = Clip("menu music");
		music.loop = true;
		SoundBoxes();
		Obj("AchievementStatus").AddComponent<AchievementStatus>();

		OnLaunchLoading launch = NewScreen<OnLaunchLoading>("LaunchScreen");
		launch._LoadingObj = Image("Loading", launch.transform, 480, 320, 960, 640).gameObject.AddComponent<MenuItemEntryAnim>();

		MainMenuEvent menu = NewScreen<MainMenuEvent>("NewMainMenuScreen11");
		Transform m = menu.transform;
		Image("MenuBackground", m, 480, 320, 960, 640);
		// Sized by its scale, so that the pulse of ButtonAnimation (a scale action) shows.
		GameObject timeAttacked = Button("TimeAttacked", m, 480, 470).gameObject;
		// The scale is a screen fraction, so the button is 150 by 50 pixels at any screen size.
		// The inset is zeroed so that size comes from the scale alone.
		timeAttacked.transform.localScale = new Vector3(150f / Screen.width, 50f / Screen.height, 1);
		timeAttacked.guiTexture.pixelInset = new Rect(0, 0, 0, 0);
		timeAttacked.AddComponent<ButtonAnimation>();
		Button("TournamentMode", m, 480, 400);
		Button("TimeAttackedCashPlayed", m, 480, 540);
		Button("CountrySelectionButton", m, 480, 330);
		Button("LEFTBUUTON22222222", m, 300, 250, 80);
		Button("RIGHTBUTTON1111111", m, 660, 250, 80);
		// Clamped to 0..31, the 32 teams in 8 groups of 4, so any stored value names a team.
		int country = Mathf.Clamp(PlayerPrefs.GetInt("SelectedCountry"), 0, 31);
		menu._currentCountry = Text("CountryName", m, 420, 270, Countries[country]);
		// The group letter is the index divided by 4; team 9 is in Group C.
		menu._group = Text("GroupName", m, 440, 220, "Group " + (char)('A' + country / 4));
		menu._nation = Image("Nation", m, 480, 160, 120, 60).transform;
		menu._intialPoint = new Vector2(0f, 0f);
		menu._endingPoint = new Vector2(0.02f, 0.02f);
		menu._TotalCountry = Countries;
		// Index 0 is empty, and 1 to 8 name the group screens A to H built below.
		menu._loadScreen = new[] { "", "GROUPA", "GROUPB", "GROUPC", "GROUPD", "GROUPE", "GROUPF", "GROUPG", "GROUPH" };
		menu._audioImage = new[] { Tex("sound on"), Tex("sound on pressed"), Tex("sound off"), Tex("sound off pressed") };
		menu._audioButton = Button("Sound", m, 80, 60, 80);
		// One button serves both fields.
		menu._removeAdd = menu._RemoveAdsCustom = Button("Removeadd", m, 240, 60);
		menu._AchivmentCustom = Button("Achivement", m, 720, 60);
		menu._GameCenterCustom = Button("GameCenter", m, 880, 60);
		SelectionPopUp popup = NewScreen<SelectionPopUp>("SelectionPopUp");
		Image("PickATeam", popup.transform, 480, 600, 400, 60);
		Button("Back", popup.transform, 880, 600, 80);
		// The pick-a-team popup lives in its own manager prefab, not in the scene's ScreenManager.
		menu._subScreenManager = ManagerPrefab("SelectionPopUpManager", popup).gameObject;

		CountrySelection pick = NewScreen<CountrySelection>("countrySelection");
		Image("CountryBackground", pick.transform, 480, 320, 960, 640);
		pick._countryname = Image("CountryPicture", pick.transform, 480, 400, 300, 200);
		pick._CountryImage = new Texture2D[Countries.Length];
		for (int i = 0; i < Countries.Length; i++) pick._CountryImage[i] = Tex(Countries[i]);
		Button("BackButton", pick.transform, 80, 580, 100);
		TableHandler list = NewScreen<TableHandler>("CountryList");
		Image("CountryListBackground", list.transform, 480, 150, 900, 200);
		pick._scroll = ManagerPrefab("CountryScroll", list).gameObject;

		Loading loading = NewScreen<Loading>("LoadingScreen1");
		Image("LoadingBackground", loading.transform, 480, 320, 960, 640);

		// Manager order: launch, menu, team pick, loading, then groups A to H.
		List<Component> screens = new List<Component> { launch, menu, pick, loading };
		screens.AddRange(GroupScreens());
		Manager("ScreenManager", screens.ToArray());
		Effects0();
	}

	// The group screens "GROUPA".."GROUPH" (scenes 0 and 2): a row a team (its _glowObject, named as
	// the team), the table texts of the four rows, and the Next and Back buttons.
	public static GUIItemsManager[] GroupScreens()
	{
		// The argument is the group index, 0 for A through 7 for H; it picks both the letter and
		// the teams.
		return new GUIItemsManager[] {
			GroupScreen<GroupAEvent>(0), GroupScreen<GroupBEvent>(1), GroupScreen<GroupCEvent>(2), GroupScreen<GroupDEvent>(3),
			GroupScreen<GroupEEvent>(4), GroupScreen<GroupFEvent>(5), GroupScreen<GroupGEvent>(6), GroupScreen<GroupHEvent>(7) };
	}
	static readonly string[] TableColumns = { "Mp", "Wp", "Lp", "GD", "Pts" };
	static T GroupScreen<T>(int group) where T : GUIItemsManager
	{
		// The name matches the entries of _loadScreen.
		T screen = NewScreen<T>("GROUP" + (char)('A' + group));
		Transform s = screen.transform;
		Image("GroupBackground", s, 480, 320, 960, 640);
		Text("GroupTitle", s, 400, 600, "Group " + (char)('A' + group));
		Text("TableHeader", s, 420, 540, "MP W L GD Pts");
		Transform[] rows = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			float y = 480 - i * 70;
			// Each row is named after its team: group 2, row 1 is Countries[9].
			rows[i] = Image(Countries[group * 4 + i], s, 240, y, 300, 60, Tex("row")).transform;
			for (int c = 0; c < TableColumns.Length; c++)
			{
				// The first row's goal difference is C1GDpPoints, the others' C2GDPoints and so on.
				string field = "C" + (i + 1) + TableColumns[c] + (i == 0 && c == 3 ? "p" : "") + "Points";
				// Every T must declare each of these as a public field. GetField returns null for
				// a missing name, and SetValue then throws.
				typeof(T).GetField(field).SetValue(screen, Text(field, s, 420 + c * 90, y + 15, "0"));
			}
		}
		// _glowObject holds all four row transforms, in table order.
		typeof(T).GetField("_glowObject").SetValue(screen, rows);
		typeof(T).GetField("_tex").SetValue(screen, Tex("your team"));
		Button("Next", s, 800, 60, 150);
		Button("Back", s, 160, 60, 150);
		return screen;
	}
}
