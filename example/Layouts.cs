// What the scenes would hold: for each level name, the objects that the scripts find or take in
// inspector fields, under the names the scripts use. GUITextures have scale 0, a pixel inset and a
// blank texture, and no two buttons overlap. "MainMenu" (MenuScript) and "StoreIntro" (Store) are
// layouts of their own, as no level name reaches those scripts.
using System;
using System.Linq;
using UnityEngine;

public static class Layouts
{
	public static void Build (string level)
	{
		if (level.StartsWith("level", StringComparison.Ordinal)) {
			Level();
			return;
		}
		switch (level) {
		case "MenuPage":
			Gui("Title_1", 0.3f, 0.75f, 500, 120);
			Gui("PlayBtn", 0.4f, 0.5f, 250, 100);
			Gui("MGames", 0.85f, 0.85f, 150, 80);
			Gui("promo", 0.25f, 0, 100, 50).gameObject.AddComponent<promoAllignment>();
			Script<MenuPage>().gameObject.AddComponent<guiControl>();
			break;
		case "MainMenu":
			MenuScript menu = Script<MenuScript>();
			menu.menuTitle = Gui("menuTitle", 0.3f, 0.5f, 500, 150);
			menu.menuStrip = Gui("menuStrip", 0, 0.2f, 1280, 20);
			menu.menuSettings = Gui("menuSettings", 0.015f, 0, 150, 60);
			menu.menuMGames = Gui("menuMGames", 0.78f, 0.91f, 120, 60);
			menu.menuStore = Gui("menuStore", 0.89f, 0.91f, 120, 60);
			menu.menuPlay = Gui("menuPlay", 0.84f, 0, 180, 80);
			menu.menuLBoard = Gui("menuLBoard", 0.3f, 0, 100, 60);
			menu.menuAchivements = Gui("menuAchivements", 0.45f, 0, 100, 60);
			menu.menuOverPlay = Gui("menuOverPlay", 0, 0, 10, 10);
			menu.lowerStrip = Gui("lowerStrip", 0, 0.1f, 1280, 10);
			menu.upperStrip = Gui("upperStrip", 0, 0.88f, 1280, 10);
			menu.line1 = Gui("line1", 0, 0.3f, 1280, 4);
			menu.line2 = Gui("line2", 0, 0.35f, 1280, 4);
			menu.line3 = Gui("line3", 0, 0.4f, 1280, 4);
			break;
		case "UpgradePage":
			new GameObject("Guns");
			Gui("Lock2", 0.45f, 0.4f, 100, 100);
			Gui("GunTitle", 0.4f, 0.75f, 250, 60);
			Gui("UnlockMessage", 0.3f, 0.15f, 500, 60);
			for (int i = 1; i <= 5; i++)
				Gui("gun" + i + "Info", 0.6f, 0.3f, 250, 100);
			Gui("Title", 0.39f, 0.85f, 300, 60);
			Gui("NextBtn", 0.84f, 0, 180, 80);
			Gui("HomeBtn", 0, 0.909f, 120, 60);
			Gui("upperStrip", 0, 0.88f, 1280, 10);
			Gui("lowerStrip", 0, 0.12f, 1280, 10);
			Gui("moreGames2", 0.88f, 0.909f, 120, 60);
			Gui("ScrollNextBtn", 0.7f, 0.45f, 80, 80);
			Gui("ScrollPrewBtn", 0.2f, 0.45f, 80, 80);
			UpgradePage upgrade = Script<UpgradePage>();
			upgrade.gunTitlesArray = Blanks("gunTitle", 5);
			upgrade.gunUnlockMessage = Blanks("unlockMessage", 4);
			break;
		case "NewMission":
			Gui("AMissionBg", 0, 0, 10, 10);
			Gui("SMissionBtn", 0.4f, 0.4f, 10, 10);
			// The newest mission unlocked.
			Script<SavingMission>().levelNum = Math.Max(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
			break;
		case "Loading":
			Gui("menuBg", 0, 0, 10, 10);
			Script<Loading>();
			break;
		case "Store":
			StorePage store = Script<StorePage>();
			store.backBtn = Gui("backBtn", 0.03f, 0.75f, 120, 60);
			store.homeBtn = Gui("homeBtn", 0.03f, 0.91f, 100, 60);
			store.moregameBtn = Gui("moregameBtn", 0.9f, 0.91f, 100, 60);
			store.upperStrip = Gui("upperStrip", 0, 0.88f, 1280, 10);
			store.lowerStrip = Gui("lowerStrip", 0, 0.12f, 1280, 10);
			store.line1 = Gui("line1", 0, 0.2f, 1280, 4);
			store.line2 = Gui("line2", 0, 0.25f, 1280, 4);
			store.line3 = Gui("line3", 0, 0.8f, 1280, 4);
			store.NoAds = Gui("NoAds", 0.2f, 0.32f, 280, 300);
			store.uLGuns = Gui("uLGuns", 0.43f, 0.32f, 280, 300);
			store.ulLevelGuns = Gui("ulLevelGuns", 0.66f, 0.32f, 280, 300);
			store.NAdsBuyBtn = Gui("NAdsBuyBtn", 0.26f, 0.3f, 160, 50);
			store.unlockGunsBuyBtn = Gui("unlockGunsBuyBtn", 0.49f, 0.3f, 160, 50);
			store.levelandGunUnlockBuyBtn = Gui("levelandGunUnlockBuyBtn", 0.72f, 0.3f, 160, 50);
			store.storeBg = Gui("storeBg", 0, 0, 1280, 720);
			store.title = Gui("title", 0.37f, 0.8f, 300, 80);
			store.boardBg = Gui("boardBg", 0.2f, 0.2f, 800, 400);
			break;
		case "StoreIntro":
			// The buttons start off the screen and slide in.
			foreach (string name in new[] { "StoreBg", "BoardBg" })
				Gui(name, 0, 0, 10, 10);
			foreach (string name in new[] { "Title", "BackBtn", "HomeBtn", "LUnlockBtn", "LUnlockBuyBtn", "MoreGameBtn", "NoAdsBtn", "NoAdsBuyBtn", "SoundBtn" })
				Gui(name, 1.2f, 0.5f, 10, 10);
			Script<Store>();
			break;
		case "LevelCompletePage":
		case "GameWinPage":
			foreach (string name in new[] { "levelcomplete", "rewards", "bonus", "total", "ScoreBG", "upperStrip", "lowerStrip", "line1", "line2" })
				Gui(name, 0.3f, 0.5f, 400, 40);
			Gui("HomeBtn", 0.02f, 0.88f, 100, 60);
			Gui("MoreGameBtn", 0.88f, 0.88f, 100, 60);
			Gui("Btn_Share", 0.3f, 0.1f, 150, 60);
			Gui("Btn_Continue", 0.6f, 0.1f, 180, 60);
			Script<gamewinPage>();
			break;
		case "LevelFail":
			foreach (string name in new[] { "title", "upperStrip", "lowerStrip", "line1", "line2" })
				Gui(name, 0.3f, 0.6f, 400, 40);
			Gui("homeBtn", 0, 0.5f, 100, 60);
			Gui("moregameBtn", 0.9f, 0.5f, 100, 60);
			Gui("retryBtn", 0.42f, 0.3f, 200, 70);
			Script<timeUpPage>();
			break;
		case "SettingPage":
			GUITexture sound = Gui("SoundBtn", 0.45f, 0.45f, 120, 120);
			SpriteChanger changer = sound.gameObject.AddComponent<SpriteChanger>();
			changer.soundOn = sound.texture = Blank("soundOn");
			changer.soundOff = Blank("soundOff");
			break;
		default:
			Console.WriteLine("No layout for " + level);
			break;
		}
	}

	// One layout for every "level" + N.
	static void Level ()
	{
		MissionTextScript intro = Gui("MissionText", 0.2f, 0.45f, 700, 200).gameObject.AddComponent<MissionTextScript>();
		intro.missionTextBg = Gui("MissionTextBg", 0, 0, 1280, 720).gameObject;
		Gui("StartBtn", 0.42f, 0.1f, 200, 70);

		GameObject page = new GameObject("PausePage");
		Gui("upperStrip", 0, 0.88f, 1280, 10, page);
		Gui("lowerStrip", 0, 0.12f, 1280, 10, page);
		Gui("line1", 0, 0.2f, 1280, 4, page);
		Gui("line2", 0, 0.8f, 1280, 4, page);
		Gui("PCloseBtn", 0.6f, 0.6f, 100, 100, page);
		Gui("PHomeBtn", 0.3f, 0.3f, 100, 100, page);
		Gui("PSoundBtn", 0.45f, 0.3f, 100, 100, page);
		Gui("PRestBtn", 0.6f, 0.3f, 100, 100, page);
		page.AddComponent<Pause>();
		Gui("PauseBtn", 0.92f, 0.88f, 80, 80);

		GameObject player = Thing("Player", 0, 0);
		player.AddComponent<PlayerHealthScript>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<smoothfo>();
		GUITexture healthBar = Gui("HealthBar", 0.02f, 0.9f, 200, 30);
		healthBar.gameObject.AddComponent<PlayerHealth>();
		healthBar.gameObject.AddComponent<selfAdjustRender>();
		Gui("bar", 0.02f, 0.9f, 200, 30, healthBar.gameObject);
		Gui("Blood", 0, 0, 10, 10).gameObject.AddComponent<ScopeBlood>();

		new GameObject("LZTarget").AddComponent<ZombieTarget>().ZombiesTarget = 3;
		foreach (string name in new[] { "ToKill", "killed" }) {
			GameObject counter = Gui(name, name == "ToKill" ? 0.8f : 0.86f, 0.8f, 60, 60).gameObject;
			counter.AddComponent<killeCount>().killCount = Blanks("count", 10);
			counter.AddComponent<adjKillTexts>();
		}

		for (int i = 1; i <= 3; i++)
			Character("Zombie" + i, "Enemy", 5 * i - 10, 10);

		GameObject civilian = Character("Civilian", "Untagged", -5, 5);
		civilian.AddComponent<OnlyDieChar>();
		SideCharacterWalk walk = civilian.AddComponent<SideCharacterWalk>();
		walk.target = Thing("CivilianGoal", 5, 5);
		walk.speed = 1;
		walk.LoopWalk = true;

		GameObject patroller = Character("Patroller", "Enemy", 0, 20);
		patroller.AddComponent<AiShooting>();
		PatrolScript patrol = patroller.AddComponent<PatrolScript>();
		patrol.to = Thing("PatrolA", 10, 20);
		patrol.from = Thing("PatrolB", -10, 20);
		patrol.speed = 2;
		patrol.CivilianToShootAt = civilian;

		// The enemy that starts shooting the player after a while, or when the player comes near.
		GameObject shooter = Character("Shooter", "Enemy", 0, 15);
		shooter.AddComponent<AiShooting>();
		shooter.AddComponent<ShootPlayerAfterTime>().timeToShoot = 30;
		TriggerShooting trigger = player.AddComponent<TriggerShooting>();
		trigger.target = shooter;

		// The kidnapper shoots the hostage when the level's time is up.
		GameObject hostage = Character("Hostage", "Untagged", 3, 12);
		GameObject kidnapper = Character("Kidnapper", "Enemy", 4, 12);
		kidnapper.AddComponent<AiShooting>();
		ShootAfterTime execution = kidnapper.AddComponent<ShootAfterTime>();
		execution.timeToShoot = 90;
		execution.hostage = hostage;
		execution.blood = Thing("BloodSplash", 0, -100);
		execution.bloodAtPos = hostage.transform;

		GameObject dummy = Thing("Dummy", -3, 8);
		dummy.AddComponent<Collider>();
		dummy.AddComponent<zombiehealth>();
		dummy.AddComponent<DummyTarget>();
		GameObject body = Thing("Body", 2, 6);
		body.AddComponent<Rigidbody>();
		body.AddComponent<SelfRemoveRigidBody>();
		Thing("Wheel", 8, 8).AddComponent<wheelrotation>();
		Thing("HeliWheel", -8, 30).AddComponent<helicopterStaticWheel>();
	}

	static T Script<T> () where T : Component, new()
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	static GameObject Thing (string name, float x, float z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	static GameObject Character (string name, string tag, float x, float z)
	{
		GameObject g = Thing(name, x, z);
		g.tag = tag;
		g.AddComponent<Status>();
		g.AddComponent<Animator>();
		g.AddComponent<Collider>();
		return g;
	}

	static GUITexture Gui (string name, float x, float y, float width, float height, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.transform.localScale = Vector3.zero;
		if (parent)
			g.transform.parent = parent.transform;
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, width, height);
		t.texture = Blank(name);
		return t;
	}

	static Texture Blank (string name)
	{
		return new Texture { name = name };
	}

	static Texture[] Blanks (string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Blank(name + i)).ToArray();
	}
}
