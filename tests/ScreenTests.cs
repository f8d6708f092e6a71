/*
 * Checks the menu, upgrade, store, loading and result scenes. Each test starts a scene with
 * Program.Start and waits out its start-up. It then taps buttons by name and checks PlayerPrefs,
 * the loaded scene, the textures chosen, and the lines that ad and billing calls write to the log.
 * Buttons that start a level set Loading.levelName and open the Loading scene, which opens that
 * name two seconds later. Purchases take effect only after GoogleIAB.answerPaidForTests. A stored
 * NoAdsDone value silences ads but keeps the more-games link.
 */
using UnityEngine;
using Xunit;

// The menus and pages around the levels.
public class ScreenTests : Scene
{
	[Fact]
	public void MainMenuSeedsProgressWithoutLoweringItResetsHealthAndPlays ()
	{
		Program.Start("MenuPage");
		// Written before the first frame: three unlocked guns must survive the menu's seeding,
		// while health 20 is put back to 100 and the mission count becomes 1.
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
		int shown = MenuPage.showedtimes;
		Program.Wait(1);
		Assert.Equal(shown + 1, MenuPage.showedtimes);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100, Health);
		// A finger held on more games for several frames opens it once.
		Rect more = Get<GUITexture>("MGames").GetScreenRect();
		// The centre of the more-games texture, in screen pixels.
		Vector3 finger = new Vector3(more.x + more.width / 2, more.y + more.height / 2, 0);
		for (int i = 0; i < 3; i++)
			Host.Step(finger, true);
		// Lifting the finger on the fourth step ends the touch, after which the log must hold
		// exactly one more-games line.
		Host.Step(finger, false);
		Assert.Single(Log.Split('\n'), l => l.Contains("AdService: more games"));
		Program.Tap("PlayBtn");
		Assert.Equal("UpgradePage", Level);
	}

	[Theory]
	[InlineData("menuPlay", "UpgradePage")]
	[InlineData("menuSettings", "SettingPage")]
	[InlineData("menuStore", "Store")]
	public void MenuScriptOpensEachPage (string button, string level)
	{
		Program.Start("MainMenu");
		// With unlockdGuns at 0, the menu raises it to 1 and shows an interstitial within two
		// seconds. Each button case then opens its own page.
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 0);
		Program.Wait(2);
		Assert.Contains("showInterstitial", Log);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Program.Tap("menuMGames");
		Assert.Contains("AdService: more games", Log);
		Program.Tap(button);
		Assert.Equal(level, Level);
	}

	[Fact]
	public void UpgradeScrollsTheGunsAndLocksThoseNotUnlocked ()
	{
		Program.Start("UpgradePage");
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 2);
		Program.Wait(2);
		UpgradePage page = Get<UpgradePage>("UpgradePage");
		// With two guns unlocked, each tap scrolls Guns 20 units left within half a second. It
		// shows the new gun's info, hides the previous one's and swaps the title, so after four
		// taps gun 5 is shown and the scroll button is gone.
		for (int gun = 1; gun < 5; gun++) {
			Program.Tap("ScrollNextBtn");
			Program.Wait(0.5f);
			Assert.Equal(-20 * gun, Find("Guns").transform.position.x, 3);
			Assert.NotNull(Find("gun" + (gun + 1) + "Info"));
			Assert.Null(Find("gun" + gun + "Info"));
			Assert.Same(page.gunTitlesArray[gun], Find("GunTitle").guiTexture.texture);
		}
		Assert.Null(Find("ScrollNextBtn"));
		// Gun 5 is locked: its message shows and Next, dimmed, does nothing.
		Assert.NotNull(Find("Lock2"));
		Assert.True(Find("UnlockMessage").guiTexture.enabled);
		// The message is entry 3 of gunUnlockMessage, while the title for the same gun was entry
		// 4.
		Assert.Same(page.gunUnlockMessage[3], Find("UnlockMessage").guiTexture.texture);
		Assert.Equal(0.2f, Find("NextBtn").guiTexture.color.a);
		Program.Tap("NextBtn");
		Assert.Equal("UpgradePage", Level);
		// Three taps back land on the second gun at x = -20, which is unlocked. The lock goes,
		// currentGunActive becomes 1 and Next opens NewMission.
		for (int gun = 3; gun >= 1; gun--)
			Program.Tap("ScrollPrewBtn");
		Program.Wait(0.5f);
		Assert.Equal(-20, Find("Guns").transform.position.x, 3);
		Assert.Null(Find("Lock2"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.currentGunActive));
		Program.Tap("NextBtn");
		Assert.Equal("NewMission", Level);
	}

	[Fact]
	public void UpgradeGoesHomeAndToMoreGames ()
	{
		Program.Start("UpgradePage");
		// The buttons are tapped only after the page's two-second start.
		Program.Wait(2);
		Program.Tap("moreGames2");
		Assert.Contains("AdService: more games", Log);
		Program.Tap("HomeBtn");
		Assert.Equal("MenuPage", Level);
	}

	[Fact]
	public void MissionButtonSetsTheLevelAndOpensLoading ()
	{
		Program.Start("NewMission");
		// levelNum is set before the tap; the button copies it to Loading.levelName as level3 and
		// to Status.currentlevel.
		Get<SavingMission>("SavingMission").levelNum = 3;
		Program.Tap("SMissionBtn");
		Assert.Equal("level3", Loading.levelName);
		Assert.Equal(3, Status.currentlevel);
		Assert.Equal("Loading", Level);
	}

	[Fact]
	public void LoadingShowsAnAdThenOpensTheLevelTwoSecondsLater ()
	{
		// The target is set before Start so it is in place from the first frame; the scene
		// switches between 1.9 and 2.1 s.
		Loading.levelName = "Store";
		Program.Start("Loading");
		Program.Wait(1.9f);
		Assert.Contains("showInterstitial", Log);
		Assert.Equal("Loading", Level);
		Program.Wait(0.2f);
		Assert.Equal("Store", Level);
	}

	[Fact]
	public void StoreRefusedPurchasesUnlockNothing ()
	{
		Program.Start("Store");
		Program.Wait(1.5f);
		Program.Tap("NAdsBuyBtn");
		Program.Tap("unlockGunsBuyBtn");
		Program.Tap("levelandGunUnlockBuyBtn");
		// Without a paid answer, each of the three buys logs one failure, counted by splitting on
		// the message, and no PlayerPrefs key is written.
		Assert.Equal(3, Log.Split("failed: not paid").Length - 1);
		Assert.False(PlayerPrefs.HasKey(GameEnums.NoAdsDone));
		Assert.False(PlayerPrefs.HasKey(GameEnums.unlockdGuns));
		Assert.False(PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions));
		Assert.NotNull(Find("NAdsBuyBtn"));
		Program.Tap("moregameBtn");
		Assert.Contains("AdService: more games", Log);
		Program.Tap("backBtn");
		Assert.Equal("MenuPage", Level);
	}

	[Fact]
	public void StorePaidPurchasesAreRecordedAndNoAdsHidesItsButton ()
	{
		Program.Start("Store");
		// Called before the store's first frame, so every buy succeeds. No ads stores the string
		// true, guns become 5 and missions 8, and each key appears only after its own buy.
		// Reloading the store then hides only the no-ads button.
		GoogleIAB.answerPaidForTests();
		Program.Wait(1.5f);
		Program.Tap("NAdsBuyBtn");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		Assert.False(PlayerPrefs.HasKey(GameEnums.unlockdGuns));
		Program.Tap("unlockGunsBuyBtn");
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.False(PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions));
		Program.Tap("levelandGunUnlockBuyBtn");
		Assert.Equal(8, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Program.Tap("homeBtn");
		Assert.Equal("MenuPage", Level);
		Application.LoadLevel("Store");
		Program.Wait(0.1f);
		Assert.Null(Find("NAdsBuyBtn"));
		Assert.NotNull(Find("levelandGunUnlockBuyBtn"));
	}

	[Fact]
	public void NoAdsBoughtStopsAdsButNotMoreGames ()
	{
		Program.Start("MenuPage");
		OBMENOAdsManager ads = OBMENOAdsManager.Instance;
		PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
		Application.LoadLevel("LevelFail");
		Program.Wait(1);
		// The ads manager from the menu must be the same instance on LevelFail. With NoAdsDone
		// set, neither the popup nor the interstitial is logged, but more games still is.
		Assert.Same(ads, OBMENOAdsManager.Instance);
		Assert.DoesNotContain("popup ad", Log);
		Assert.DoesNotContain("showInterstitial", Log);
		Program.Tap("moregameBtn");
		Assert.Contains("AdService: more games", Log);
	}

	[Fact]
	public void StoreIntroSizesAndSlidesItsButtonsIn ()
	{
		Program.Start("StoreIntro");
		Program.Wait(2);
		GUITexture noAds = Find("NoAdsBtn").guiTexture;
		// The expected width, 1280 / 4.5, rests on a screen width of 1280. After two seconds the
		// buttons have slid into place and the background is opaque.
		Assert.Equal(1280 / 4.5f, noAds.pixelInset.width, 3);
		Assert.Equal(0.27f, noAds.transform.position.x, 3);
		Assert.Equal(0.22f, noAds.transform.position.y, 3);
		Assert.Equal(0, Find("BackBtn").transform.position.x, 3);
		Assert.Equal(1f, Find("StoreBg").guiTexture.color.a, 3);
	}

	[Fact]
	public void LevelCompleteShowsAdsSharesAndContinuesToTheUpgrade ()
	{
		Program.Start("LevelCompletePage");
		Program.Wait(1);
		Assert.Contains("popup ad LEVEL_COMPLETE", Log);
		Assert.Contains("showInterstitial", Log);
		Program.Tap("Btn_Share");
		Assert.Contains("AdService: share", Log);
		Program.Tap("MoreGameBtn");
		Assert.Contains("AdService: more games", Log);
		Program.Tap("Btn_Continue");
		// Continue goes through Loading to UpgradePage.
		Assert.Equal("UpgradePage", Loading.levelName);
		Assert.Equal("Loading", Level);
	}

	[Fact]
	public void LevelFailShowsAdsAndRetriesTheCurrentLevel ()
	{
		// Set before Start, so retry loads level4 through Loading.
		Status.currentlevel = 4;
		Program.Start("LevelFail");
		Program.Wait(1);
		Assert.Contains("popup ad LEVEL_FAIL", Log);
		Assert.Contains("showInterstitial", Log);
		Program.Tap("moregameBtn");
		Assert.Contains("AdService: more games", Log);
		Program.Tap("retryBtn");
		Assert.Equal("level4", Loading.levelName);
		Assert.Equal("Loading", Level);
	}

	[Theory]
	[InlineData("GameWinPage", "HomeBtn")]
	[InlineData("LevelFail", "homeBtn")]
	public void HomeOpensTheMenu (string level, string button)
	{
		Program.Start(level);
		Program.Wait(1);
		Program.Tap(button);
		Assert.Equal("MenuPage", Level);
	}

	[Fact]
	public void SoundButtonSwapsItsTexture ()
	{
		Program.Start("SettingPage");
		SpriteChanger sound = Get<SpriteChanger>("SoundBtn");
		// Each tap flips the texture between the component's soundOff and soundOn.
		Program.Tap("SoundBtn");
		Assert.Same(sound.soundOff, sound.guiTexture.texture);
		Program.Tap("SoundBtn");
		Assert.Same(sound.soundOn, sound.guiTexture.texture);
	}

	[Fact]
	public void PromoIsHalfTheScreenWide ()
	{
		Program.Start("MenuPage");
		// Set before the first frame: the promo is 500 by 250, half the width wide and a quarter
		// of it high.
		Screen.width = 1000;
		Program.Wait(0.1f);
		Assert.Equal(500, Find("promo").guiTexture.pixelInset.width);
		Assert.Equal(250, Find("promo").guiTexture.pixelInset.height);
	}

	[Fact]
	public void ButtonsScaleWithTheScreenWidth ()
	{
		Program.Start("MenuPage");
		// Set before the first frame: at 640 pixels the play button is 125 by 50.
		Screen.width = 640;
		Program.Wait(0.1f);
		Assert.Equal(125, Find("PlayBtn").guiTexture.pixelInset.width, 3);
		Assert.Equal(50, Find("PlayBtn").guiTexture.pixelInset.height, 3);
	}
}
