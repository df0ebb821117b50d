/*
 * Tests the main menu, level and plane selection, settings, store and share buttons by scripting
 * input through Run with wait, tap and touch steps. After each script they check which objects are
 * on screen or active, the loaded scene, the static state of the game classes, the saved
 * PlayerPrefs counts and the captured Log.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Returns the name of the texture shown by a GUI object, so tests can tell locked from
	/// unlocked or sound on from off by that name.
	/// </summary>
	static string Texture(string name) { return Named(name).guiTexture.texture.name; }

	[Fact]
	public void FirstRunOpensOneLevelAndOnePlaneAndSlidesTheMenuIn()
	{
		// The menu is not in view at start and slides in during the first 1.5 seconds.
		Assert.False(OnScreen("Btn_Play"));
		Run("wait 1.5");
		// A first run saves one unlocked level and one unlocked plane.
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));
		foreach (string button in new string[] { "Btn_Play", "Btn_Store", "Btn_Settings", "Btn_MoreGames", "Btn_Achievements", "Btn_LeaderBoard" })
			Assert.True(OnScreen(button), button);
		Assert.Contains("queryInventorySucceededEvent. total purchases: 0", Log);
	}

	[Fact]
	public void LevelSelectionPagesThroughFivePagesAndGoesHome()
	{
		Run("wait 1.5", "tap Btn_Play", "wait 1.5");
		// ShowLevel is the page number, and 0 means back on the main menu. The checks match three
		// levels a page: page 2 starts at Level4, and page 5 shows Level13 to Level15.
		Assert.Equal(1, LevelSelection.ShowLevel);
		Assert.True(OnScreen("Level1") && OnScreen("Level3") && !OnScreen("Level4"));
		Assert.False(OnScreen("Btn_Play"));
		Assert.Equal("Level1_Unlocked", Texture("Level1"));
		Assert.Equal("Level2_Locked", Texture("Level2"));
		// Previous is hidden on page 1, and Next is hidden on page 5.
		Assert.False(Named("Btn_Previous").activeSelf);

		Run("tap Btn_Next", "wait 1.5");
		Assert.Equal(2, LevelSelection.ShowLevel);
		Assert.True(OnScreen("Level4") && !OnScreen("Level1"));
		Assert.True(Named("Btn_Previous").activeSelf);
		Run("tap Btn_Next", "wait 1.5", "tap Btn_Next", "wait 1.5", "tap Btn_Next", "wait 1.5");
		Assert.Equal(5, LevelSelection.ShowLevel);
		Assert.True(OnScreen("Level13") && OnScreen("Level15") && !OnScreen("Level12"));
		Assert.False(Named("Btn_Next").activeSelf);
		Run("tap Btn_Previous", "wait 1.5");
		Assert.Equal(4, LevelSelection.ShowLevel);
		Assert.True(OnScreen("Level10") && !OnScreen("Level13"));
		Assert.True(Named("Btn_Next").activeSelf);

		// The path picks the Home button under LevelSelection, because Settings has its own
		// Btn_Home under Menu.
		Run("tap LevelSelection/Btn_Home", "wait 1.5");
		Assert.Equal(0, LevelSelection.ShowLevel);
		Assert.True(OnScreen("Btn_Play"));
		Assert.False(OnScreen("Level10"));

		// Play again opens page 1 with Next and without Previous, whichever page was left.
		Run("tap Btn_Play", "wait 1.5");
		Assert.True(Named("Btn_Next").activeSelf && !Named("Btn_Previous").activeSelf);
	}

	[Fact]
	public void OnlyAnOpenLevelLeadsThroughPlaneSelectionIntoTheLevel()
	{
		// Level2 is locked, so tapping it leaves MainMenu loaded.
		Run("wait 1.5", "tap Btn_Play", "wait 1.5", "tap Level2", "wait 0.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Run("tap Level1");
		// LevelLoading loads at once and hands over to PlaneSelection within 0.1 s, clearing its
		// GoToPlaneSelection flag on the way.
		Assert.Equal("LevelLoading", Application.loadedLevelName);
		Run("wait 0.1");
		Assert.Equal("PlaneSelection", Application.loadedLevelName);
		Assert.False(LoadingFinal.GoToPlaneSelection);
		Run("wait 1.5", "tap Plane01_new", "wait 0.1");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.Equal("Plane01_new", PlaneSelection.PlaneName);
		Assert.True(Named("Plane01_new(Clone)").activeInHierarchy);
	}

	[Fact]
	public void SettingsOpenAndTheSoundButtonMutesAndUnmutes()
	{
		Run("wait 1.5", "tap Btn_Settings", "wait 2");
		Assert.True(OnScreen("Settings_panel") && OnScreen("Btn_Sound") && OnScreen("Btn_PromoCode"));
		Assert.False(OnScreen("Btn_Play"));

		Run("tap Btn_Sound");
		// The first tap mutes, setting the volume to 0 and the Off texture, and the second tap
		// restores a volume of 1.
		Assert.False(Sound_RS.Sound);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Sound_Off_Texture", Texture("Btn_Sound"));
		Run("tap Btn_Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Sound_On_Texture", Texture("Btn_Sound"));

		Run("tap Menu/Btn_Home", "wait 2");
		Assert.False(OnScreen("Settings_panel"));
		Assert.True(OnScreen("Btn_Play"));
	}

	[Fact]
	public void TheStoreAnswersUnpaidUntilAPurchaseComesThrough()
	{
		Run("wait 1.5", "tap Btn_Store", "wait 2");
		foreach (string buy in new string[] { "Btn_Buy1", "Btn_Buy2", "Btn_Buy3" })
		{
			// Without a completed purchase, each Buy tap keeps the store on screen and logs a
			// failure.
			Run("tap " + buy);
			Assert.True(OnScreen(buy), buy);
		}
		// Splitting on a word gives one more piece than it has matches, so three failures make
		// four pieces.
		Assert.Equal(3, Log.Split("failed").Length - 1);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal("", PlayerPrefs.GetString(gameConfigs.NoAdsDone));

		// Raising the success event directly stands for a completed purchase. This product raises
		// the saved plane count to 7 and hides only its own button, Btn_Buy2.
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.integer.planeparking3d.unlockallplanes" });
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));
		Assert.False(Named("Btn_Buy2").activeSelf);
		Assert.True(Named("Btn_Buy1").activeSelf && Named("Btn_Buy3").activeSelf);
	}

	[Fact]
	public void PromoCodeIsRefusedAndTheOtherButtonsReachTheirServices()
	{
		Run("wait 1.5", "tap Menu/Btn_MoreGames", "tap Btn_Achievements", "tap Btn_LeaderBoard");
		Assert.Contains("gameConfigs: moreGames", Log);
		Assert.Contains("Achievements pressed", Log);
		Assert.Contains("LeaderBoardbutton pressed", Log);
		Run("tap Btn_Settings", "wait 2", "tap Btn_PromoCode");
		Assert.Contains("usePromoCode refused", Log);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));

		// The current level is set before WinLevel loads. A value of 16, past the fifteen paged
		// levels, brings up the game-complete page that the next block uses.
		JControlledCar.currentlevel = 1;
		Application.LoadLevel("WinLevel");
		Run("wait 2", "tap Btn_fb_Share", "tap Btn_WhatsApp", "tap Btn_FbMsg", "tap Btn_Twitter");
		Assert.Contains("GameConfigs2015: shareNew", Log);
		Assert.Contains("gameConfigs: shareWhatsapp", Log);
		Assert.Contains("gameConfigs: shareFBMessenger", Log);
		Assert.Contains("gameConfigs: shareTwitter", Log);

		// More Games on the game-complete page and on the fail menu.
		JControlledCar.currentlevel = 16;
		Application.LoadLevel("WinLevel");
		Run("wait 2", "tap Game_Complete_MoreGames");
		Application.LoadLevel("Level01");
		// Touching the plane clone to an obstacle brings up the fail menu after about two seconds,
		// which gives access to its MoreGames button.
		Run("wait 0.2", "tap tap", "touch Plane01_new(Clone) obstacle", "wait 2.1", "tap FailMenu/Btn_MoreGames");
		// Three matches come from the main menu, the game-complete page and the fail menu.
		Assert.Equal(3, Log.Split("gameConfigs: moreGames").Length - 1);
	}

	[Fact]
	public void PlaneSelectionShowsSevenPlanesLocksAndColours()
	{
		Run("wait 1.5", "tap Btn_Play", "wait 1.5", "tap Level1", "wait 1.5");
		// PlaneNumber runs from 0 to 6 for the seven planes. Prev is hidden at 0, and Next is
		// hidden at 6.
		PlaneSelection choose = Script<PlaneSelection>("PlaneSelection");
		Assert.False(Named("Btn_Prev").activeSelf);
		Run("tap Btn_Next", "wait 1.2");
		Assert.Equal(1, choose.PlaneNumber);
		Assert.True(Named("Plane_Lock").activeSelf);
		Run("tap Plane02_new", "wait 0.2");
		// Plane 1 shows the lock, so tapping it does not leave PlaneSelection.
		Assert.Equal("PlaneSelection", Application.loadedLevelName);
		for (int i = 0; i < 5; i++) Run("tap Btn_Next", "wait 1.2");
		Assert.Equal(6, choose.PlaneNumber);
		Assert.False(Named("Btn_Next").activeSelf);
		for (int i = 0; i < 6; i++) Run("tap Btn_Prev", "wait 1.2");
		Assert.Equal(0, choose.PlaneNumber);
		Assert.False(Named("Btn_Prev").activeSelf);
		// The lock is hidden on plane 0, the only plane a first run opens.
		Assert.False(Named("Plane_Lock").activeSelf);

		Run("tap Btn_Back", "wait 1.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Back returns to the main menu with the level pages still open.
		Assert.True(OnScreen("Level1"));

		Run("tap Level1", "wait 1.5", "tap Btn_ColourBlue");
		Material body = (Material)Resources.Load("Plane 01 Red");
		// Blue puts the texture stored at PlaneTextures[0][1] on this shared material. The
		// material keeps that texture after Level01 loads, as the later check shows.
		Assert.Same(Scenes.PlaneTextures[0][1], body.mainTexture);
		Run("wait 1", "tap Plane01_new", "wait 0.2");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.Same(Scenes.PlaneTextures[0][1], body.mainTexture);
	}
}
