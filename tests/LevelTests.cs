/*
 * Drives each level scene through the Scene base class and checks what the level does. Play sets
 * the current level, loads the scene, restores full health and taps the start button. Each test
 * then advances simulated time with Program.Wait, taps buttons or sends messages, and checks the
 * time scale, the pause flag, the loaded scene, the stored health and the on-screen textures.
 * Values written right after Program.Start take effect before the first frame. A static such as
 * Status.zombieCount or Loading.levelName is set to another value first, so the assertion shows
 * that the level changed it.
 */
using UnityEngine;
using Xunit;

// The level's gameplay parts, in the one layout that every "level" + N has.
public class LevelTests : Scene
{
	/// <summary>
	/// Until StartBtn is tapped the level keeps the time scale at zero and the pause flag on, so
	/// the civilian is still at x = -5 after a second. The tap restores time, records that the
	/// mission text was shown and removes the intro objects.
	/// </summary>
	[Fact]
	public void IntroHoldsTheLevelStillUntilStartIsTapped ()
	{
		Program.Start("level1");
		Program.Wait(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(FPSInputController.Gamepause);
		Assert.Equal(-5, Find("Civilian").transform.position.x);
		Program.Tap("StartBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(FPSInputController.Gamepause);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.isMissionTextShown));
		Assert.Null(Find("MissionText"));
		Assert.Null(Find("MissionTextBg"));
		Assert.Null(Find("StartBtn"));
	}

	/// <summary>
	/// PCloseBtn undoes both parts of the pause. PRestBtn must also put the time scale back to 1,
	/// and it reaches the restarted level through the Loading scene, with levelName set to level3.
	/// </summary>
	[Fact]
	public void PauseStopsTimeThenCloseResumesAndRestartReloadsTheLevel ()
	{
		Play(3);
		Program.Tap("PauseBtn");
		Assert.Equal(0, Time.timeScale);
		Assert.True(FPSInputController.Gamepause);
		Assert.NotNull(Find("PausePage"));
		Program.Tap("PCloseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(FPSInputController.Gamepause);
		Assert.Null(Find("PausePage"));
		Program.Tap("PauseBtn");
		Program.Tap("PRestBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("level3", Loading.levelName);
		Assert.Equal("Loading", Level);
	}

	[Fact]
	public void PausePageButtonsDoNothingUnlessPausedAndHomeOpensTheMenu ()
	{
		Play(2);
		// The marker shows that PRestBtn wrote nothing while the page was only forced visible and
		// the game was not paused.
		Loading.levelName = "none";
		FPSInputController.pPage.SetActive(true);
		Program.Tap("PRestBtn");
		Program.Tap("PHomeBtn");
		Assert.Equal("level2", Level);
		Assert.Equal("none", Loading.levelName);
		// With the page hidden again, a real pause makes PHomeBtn work, and it clears the pause
		// before opening the menu.
		FPSInputController.pPage.SetActive(false);
		Program.Tap("PauseBtn");
		Program.Tap("PHomeBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(FPSInputController.Gamepause);
		Assert.Equal("MenuPage", Level);
	}

	[Theory]
	[InlineData(2, "LevelCompletePage")]
	[InlineData(8, "GameWinPage")]
	public void EnemiesKilledCountOnceTowardTheTarget (int level, string next)
	{
		// Starting from 5 makes the assert after Play show that the level resets the count to
		// zero.
		Status.zombieCount = 5;
		Play(level);
		Assert.Equal(0, Status.zombieCount);
		// The second Dead for Zombie1 and the deaths of the civilian and the hostage add nothing,
		// which leaves the count at 2. The civilian still switches to AnimState 1.
		Program.Send("Zombie1", "Dead");
		Program.Send("Zombie1", "Dead");
		Program.Send("Civilian", "Dead");
		Program.Send("Hostage", "Dead");
		Program.Send("Zombie2", "Dead");
		Assert.Equal(2, Status.zombieCount);
		Assert.Equal(1, Get<Animator>("Civilian").GetInteger("AnimState"));
		// Two kills fall short of the target, so three seconds pass with no scene change. The
		// third kill opens the next page between 1.9 and 2.1 s later: a completion page on level 2
		// and the win page on level 8.
		Program.Wait(3);
		Assert.Equal("level" + level, Level);
		Program.Send("Zombie3", "Dead");
		Program.Wait(1.9f);
		Assert.Equal("level" + level, Level);
		Program.Wait(0.2f);
		Assert.Equal(next, Level);
	}

	[Fact]
	public void KillCountersShowTheTargetAndTheCount ()
	{
		Play(1);
		Program.Send("Zombie1", "Dead");
		Program.Wait(0.1f);
		// ToKill shows entry 3 of its own killCount array, the target, and killed shows entry 1
		// after one kill.
		Assert.Same(Get<killeCount>("ToKill").killCount[3], Find("ToKill").guiTexture.texture);
		Assert.Same(Get<killeCount>("killed").killCount[1], Find("killed").guiTexture.texture);
	}

	[Fact]
	public void HudIsSizedAtStartAndHiddenWhilePaused ()
	{
		Program.Start("level1");
		// The width is set after Start but before the first frame, so the sizing done at start
		// uses 640. That gives ToKill 30 pixels and the health bar 100. Both stay disabled until
		// the intro is tapped away.
		Screen.width = 640;
		Program.Wait(0.1f);
		Assert.Equal(30, Find("ToKill").guiTexture.pixelInset.width, 3);
		Assert.Equal(100, Find("HealthBar").guiTexture.pixelInset.width, 3);
		Assert.False(Find("ToKill").guiTexture.enabled);
		Assert.False(Find("HealthBar").guiTexture.enabled);
		Program.Tap("StartBtn");
		Assert.True(Find("ToKill").guiTexture.enabled);
		Assert.True(Find("HealthBar").guiTexture.enabled);
	}

	[Fact]
	public void ShotsLowerHealthShrinkTheBarShowBloodAndFailAtZero ()
	{
		Play(1);
		// At 1.5 s health is 80 and the bar is 160 wide, two pixels a point, with no blood yet.
		// Blood alpha then rises to 0.2, 0.5 and 1 as health falls to 20. The fail page loads
		// between 8.5 and 9.5 s.
		Get<AiShooting>("Shooter").startShootingPlayer = true;
		GUITexture bar = Find("bar").guiTexture;
		GUITexture blood = Find("Blood").guiTexture;
		Program.Wait(1.5f);
		Assert.Equal(80, Health);
		Assert.Equal(160, bar.pixelInset.width, 3);
		Assert.Equal(0, blood.color.a);
		Program.Wait(1);
		Assert.Equal(140, bar.pixelInset.width, 3);
		Assert.Equal(0.2f, blood.color.a);
		Program.Wait(2);
		Assert.Equal(0.5f, blood.color.a);
		Program.Wait(3);
		Assert.Equal(20, Health);
		Assert.Equal(1f, blood.color.a);
		Program.Wait(1);
		Assert.Equal("level1", Level);
		Program.Wait(1);
		Assert.Equal("LevelFail", Level);
	}

	[Fact]
	public void RandomShootingAndDeadEnemiesHurtNobody ()
	{
		Play(1);
		Get<AiShooting>("Kidnapper").startRandomshooting = true;
		Get<AiShooting>("Shooter").startShootingPlayer = true;
		// The shooter is sent Dead right after being told to shoot. Neither it nor the kidnapper's
		// random shooting may lower health over three seconds, though both animators still change
		// state.
		Program.Send("Shooter", "Dead");
		Program.Wait(3);
		Assert.Equal(100, Health);
		Assert.Equal(2, Get<Animator>("Kidnapper").GetInteger("AnimState"));
		Assert.Equal(1, Get<Animator>("Shooter").GetInteger("AnimState"));
	}

	[Fact]
	public void PatrolWalksBetweenItsPoints ()
	{
		Play(1);
		Transform patroller = Find("Patroller").transform;
		float start = patroller.position.x;
		Program.Wait(1);
		// The patroller covers about two units a second; precision 1 compares to one decimal
		// place, which leaves room for frame steps.
		Assert.Equal(start + 2, patroller.position.x, 1);
		// It reaches the first point at 4.9 s and turns back.
		Program.Wait(4.5f);
		float turned = patroller.position.x;
		Assert.InRange(turned, 8, 9.5f);
		Program.Wait(1);
		Assert.Equal(turned - 2, patroller.position.x, 1);
	}

	[Theory]
	[InlineData(4, "level4", 90)]
	[InlineData(5, "level5", 90)]
	[InlineData(11, "level11", 100)]
	[InlineData(1, "LevelFail", 100)]
	public void AlertedPatrolNearItsTargetShootsByLevel (int level, string next, float health)
	{
		Play(level);
		Animator animator = Get<Animator>("Patroller");
		// AnimState 3 is forced and kept while the patroller is far off. Moving it to (7, 0, 20),
		// near its target, switches it to 2. After that, levels 4 and 5 cost 10 health, level 11
		// costs none, and level 1 fails at once, so level 1's health is not checked.
		animator.SetInteger("AnimState", 3);
		Program.Wait(0.5f);
		Assert.Equal(3, animator.GetInteger("AnimState"));
		Find("Patroller").transform.position = new Vector3(7, 0, 20);
		Program.Wait(0.1f);
		Assert.Equal(2, animator.GetInteger("AnimState"));
		Assert.Equal(next, Level);
		if (level != 1)
			Assert.Equal(health, Health);
	}

	[Fact]
	public void HostageTakerShootsOnceWhenTimeIsUp ()
	{
		Play(1);
		// timeToShoot is lowered to 2 s right after Play, so the splash appears between 1.9 and
		// 2.1 s. The hostage dies, the kill count stays 0, and LevelFail loads between 3.6 and 4.2
		// s.
		Get<ShootAfterTime>("Kidnapper").timeToShoot = 2;
		Program.Wait(1.9f);
		Assert.Null(Find("BloodSplash(Clone)"));
		Program.Wait(0.2f);
		Assert.NotNull(Find("BloodSplash(Clone)"));
		Assert.Equal(1, Get<Animator>("Hostage").GetInteger("AnimState"));
		Assert.Equal(2, Get<Animator>("Kidnapper").GetInteger("AnimState"));
		Assert.Equal(0, Status.zombieCount);
		Program.Wait(1.5f);
		Assert.Equal("level1", Level);
		Program.Wait(0.6f);
		Assert.Equal("LevelFail", Level);
	}

	[Fact]
	public void ShooterShootsThePlayerAfterItsTime ()
	{
		Play(1);
		// Left alone, the shooter fires once its time is up, between 29.9 and 30.1 s, and costs 10
		// health.
		Program.Wait(29.9f);
		Assert.Equal(100, Health);
		Program.Wait(0.2f);
		Assert.Equal(90, Health);
	}

	[Fact]
	public void ShooterShootsThePlayerWhoComesNear ()
	{
		Play(1);
		// At z = 2.5 the shooter holds fire for half a second; moved to 1.5 it fires within 0.1 s,
		// so the trigger distance lies between the two.
		Find("Shooter").transform.position = new Vector3(0, 0, 2.5f);
		Program.Wait(0.5f);
		Assert.Equal(100, Health);
		Find("Shooter").transform.position = new Vector3(0, 0, 1.5f);
		Program.Wait(0.1f);
		Assert.Equal(90, Health);
	}

	[Fact]
	public void CivilianDiesAndTheLevelFailsASecondLater ()
	{
		Play(1);
		// The civilian's animator stays off until Die arrives; the fail page follows between 0.9
		// and 1.1 s later.
		Animator animator = Get<Animator>("Civilian");
		Assert.False(animator.enabled);
		Program.Send("Civilian", "Die");
		Assert.True(animator.enabled);
		Program.Wait(0.9f);
		Assert.Equal("level1", Level);
		Program.Wait(0.2f);
		Assert.Equal("LevelFail", Level);
	}

	[Fact]
	public void CivilianWalksBackAndForthAndStandsWhilePaused ()
	{
		Play(1);
		Transform civilian = Find("Civilian").transform;
		// From x = -5 the civilian reaches 0 at 5 s. It turns at x = 5, so at 10 s it is back at
		// 4. A second of pause leaves it at 4, and two more seconds bring it to 2.
		Program.Wait(5);
		Assert.Equal(0, civilian.position.x, 1);
		Program.Wait(5);
		Assert.Equal(4, civilian.position.x, 1);
		Program.Tap("PauseBtn");
		Program.Wait(1);
		Assert.Equal(4, civilian.position.x, 1);
		Program.Tap("PCloseBtn");
		Program.Wait(2);
		Assert.Equal(2, civilian.position.x, 1);
	}

	[Fact]
	public void CivilianWithoutLoopWalkStopsAtItsTarget ()
	{
		Play(1);
		// With LoopWalk cleared, the civilian stops at x = 5 instead of turning back, so it is
		// still there at 12 s.
		Get<SideCharacterWalk>("Civilian").LoopWalk = false;
		Program.Wait(12);
		Assert.Equal(5, Find("Civilian").transform.position.x, 3);
	}

	[Fact]
	public void EnemyTouchingTheDummyWearsItDownOnceASecond ()
	{
		Play(1);
		float step = Time.fixedTime;
		// Three seconds are stepped at 60 frames a second. Contact is sent only when
		// Time.fixedTime has moved on. An enemy's touch over those three seconds leaves the dummy
		// at 97, the civilian's touch counts for nothing, and zero health fails the level.
		for (int frame = 0; frame < 180; frame++) {
			Program.Wait(1 / 60f);
			// The engine calls physics callbacks once a physics step.
			if (Time.fixedTime != step) {
				step = Time.fixedTime;
				Program.Send("Dummy", "OnTriggerStay", "Zombie1");
				Program.Send("Dummy", "OnTriggerStay", "Civilian");
			}
		}
		Assert.Equal(97, DummyTarget.health);
		DummyTarget.health = 0;
		Program.Wait(0.1f);
		Assert.Equal("LevelFail", Level);
	}

	[Fact]
	public void LooseBodyLosesItsRigidbodyAtFirstContact ()
	{
		Program.Start("level1");
		Assert.NotNull(Find("Body").rigidbody);
		// OnTriggerEnter is sent twice. The first removes the rigidbody, and the second must not
		// throw, which the log check confirms.
		Program.Send("Body", "OnTriggerEnter");
		Program.Send("Body", "OnTriggerEnter");
		Assert.Null(Find("Body").rigidbody);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void WheelsTurnEachFrame ()
	{
		Program.Start("level1");
		Program.Wait(0.5f);
		// Both expected angles are under 360, so localEulerAngles reports them without wrapping.
		Assert.Equal(300, Find("Wheel").transform.localEulerAngles.x);
		Assert.Equal(150, Find("HeliWheel").transform.localEulerAngles.y);
	}
}
