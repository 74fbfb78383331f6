/*
 * Plays missions through the HUD, objective triggers, spawning, pickups and timed effects. The
 * Player-tagged object is moved with WalkTo or by setting its position. Simulated time is then
 * advanced so per-frame checks run. Static values such as LevelManager.EnimesToKill are set
 * directly to stand for kills.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// Moves the player onto the named object so its trigger fires.
	/// </summary>
	static void WalkTo(Component place) => Example.Click("walk:" + place.gameObject.name);

	[Fact]
	public void TheHudShowsTheMissionAndTheEndObjectiveWinsIt()
	{
		Example.Load("MainMenu");
		Example.Click("loadMission2");
		var level = Find<LevelManager>();
		// 125 s shows as "2:5" (2×60+5, seconds not zero-padded). The enemy text shows
		// EnimesToKill over 5.
		level.time = 125;
		LevelManager.EnimesToKill = 2;
		Variables.playerMoneyGained = 300;
		Host.Run(0.02f);
		Assert.Equal(("2 / 5", "2:5", "2:5", "Mission2", "300", "Mission2", "300"), (level.EnimiesText.text, level.TimeText.text, level.TimeWonMenuText.text,
			level.LevelNameWonMenuText.text, level.MoneyGainedTextWonMenu.text, level.LevelNameLoseMenuText.text, level.MoneyGainedTextLoseMenu.text));
		Assert.False(level.objective1Toggle.isOn || level.objective2Toggle.isOn || level.objective3Toggle.isOn);
		// Reaching 5 kills ticks objective 1, and disarming ticks objective 2 and turns its text
		// yellow.
		LevelManager.EnimesToKill = 5;
		Find<Objective2Collision_script>().UseButtonPress();
		Host.Run(0.04f);
		Assert.True(level.objective1Toggle.isOn && level.objective2Toggle.isOn);
		Assert.Equal(Color.yellow, level.objective2Text.color);

		Find<ObjEndCollision_Script>().EndUseButtonPress();
		// After 0.1 s the fade image is fully opaque but the won menu waits until about a second
		// later.
		Host.Run(0.1f);
		Assert.True(level.objective3Toggle.isOn);
		Assert.Equal(1, level.fadeInImage.canvasRenderer.GetAlpha());
		Assert.False(level.WonMenu.activeSelf);
		Host.Run(1);
		Assert.True(level.WonMenu.activeSelf);
		Assert.False(level.FadeInImage.activeSelf);
		// Winning Mission2 stores LevelPassed as 3; it also shows a video ad and freezes time.
		Assert.Equal(3, PlayerPrefs.GetInt("LevelPassed"));
		Assert.Contains("Ad shown: video", Log);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void WinningAnEarlierMissionNeverLowersTheLevelPassed()
	{
		PlayerPrefs.SetInt("LevelPassed", 5);
		Example.Load("Mission2");
		Find<ObjEndCollision_Script>().EndUseButtonPress();
		Host.Run(1.2f);
		Assert.True(Find<LevelManager>().WonMenu.activeSelf);
		// A lower mission never lowers an already higher LevelPassed.
		Assert.Equal(5, PlayerPrefs.GetInt("LevelPassed"));
	}

	[Fact]
	public void MissionMenuButtonsPauseResumeRestartAndLeave()
	{
		Example.Load("Mission1");
		var level = Find<LevelManager>();
		// Pause and inventory set timeScale to 0, and opening settings from pause keeps it there;
		// resume and cancel restore 1.
		Example.Click("PauseButtonClicked");
		Assert.True(level.PauseMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Example.Click("LevelManager.SettingButtonPressed");
		Assert.True(level.SettingPanal.activeSelf);
		Assert.False(level.PauseMenu.activeSelf);
		Example.Click("SettingBackButtonPressed");
		Assert.True(level.PauseMenu.activeSelf);
		Assert.False(level.SettingPanal.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Example.Click("ResumeButtonPressed");
		Assert.False(level.PauseMenu.activeSelf);
		Assert.Equal(1, Time.timeScale);
		level.InventoryButtonPressed();
		Assert.True(level.InventoryPanal.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Example.Click("CanalButtonPressed");
		Assert.False(level.InventoryPanal.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Example.Click("LevelManager.SetStyle:Loading Style 3");
		Assert.Equal("Loading Style 3", LO_LoadingScreen.prefabName);

		// Each exit handler loads a fresh LevelManager and zeroes the money gained, from 50 to 0.
		foreach (var (handler, scene) in new[] { ("RetryButtonPressed", "Mission1"), ("RestartButtonPressed", "Mission1"), ("menuButtonPressed", "MainMenu"), ("ContinueButtonPressed", "MainMenu"), ("MainMenuButtonPressed", "MainMenu") })
		{
			Example.Load("Mission1");
			level = Find<LevelManager>();
			Variables.playerMoneyGained = 50;
			Example.Click(handler);
			Assert.Equal(scene, Scene);
			Assert.NotSame(level, Find<LevelManager>());
			Assert.Equal(0, Variables.playerMoneyGained);
		}
	}

	[Fact]
	public void ThePlayerAtTheCheckpointCanDisarmIt()
	{
		Example.Load("Mission1");
		var disarm = Find<Objective2Collision_script>();
		var spawn = Player.transform.position;
		WalkTo(disarm);
		Assert.True(disarm.actionButton.activeSelf);
		// Leaving the trigger hides the action button within a frame.
		Player.transform.position = spawn;
		Host.Run(0.04f);
		Assert.False(disarm.actionButton.activeSelf);
		WalkTo(disarm);
		Example.Click("UseButtonPress");
		// After use the static flag is set, and later entries no longer show the button.
		Assert.True(Objective2Collision_script.Objective2Complete1);
		Assert.False(disarm.actionButton.activeSelf || disarm.Objective2.activeSelf);
		Player.transform.position = spawn;
		Host.Run(0.04f);
		WalkTo(disarm);
		Assert.False(disarm.actionButton.activeSelf);
	}

	[Fact]
	public void TheEndButtonShowsOnceBothObjectivesAreDoneAndEndsTheLevel()
	{
		Example.Load("Mission1");
		var end = Find<ObjEndCollision_Script>();
		// Both objectives done, disarmed and 5 kills, shows the end button and no hint.
		Find<Objective2Collision_script>().UseButtonPress();
		LevelManager.EnimesToKill = 5;
		Host.Run(0.04f);
		WalkTo(end);
		Assert.True(end.actionButton.activeSelf);
		Assert.False(end.CompleteOtherObjFirstText.activeSelf);
		Example.Click("EndUseButtonPress");
		Host.Run(0.2f);
		Assert.True(Find<LevelManager>().WonMenu.activeSelf);
	}

	[Fact]
	public void TheEndTriggerShowsTheHintUntilBothObjectivesAreDone()
	{
		foreach (var disarmed in new[] { false, true })
		{
			Example.Load("Mission1");
			var end = Find<ObjEndCollision_Script>();
			var spawn = Player.transform.position;
			if (disarmed)
				Find<Objective2Collision_script>().UseButtonPress();
			// Each pass lacks one objective: 5 kills without disarming, or disarmed with 4 kills.
			LevelManager.EnimesToKill = disarmed ? 4 : 5;
			Host.Run(0.04f);
			WalkTo(end);
			Assert.True(end.CompleteOtherObjFirstText.activeSelf);
			Assert.False(end.actionButton.activeSelf);
			Player.transform.position = spawn;
			Host.Run(0.04f);
			Assert.False(end.CompleteOtherObjFirstText.activeSelf);
		}
	}

	[Fact]
	public void ThePlayerSpawnsAtTheSpawnLocationOfTheMission()
	{
		for (int n = 1; n <= 100; n++)
		{
			// Names alternate between "Mission n" and "Missionn". The spawn index is (n-1)%25, so
			// Mission 26 uses slot 0 like Mission 1. Exactly one player must exist.
			Example.Load(n % 2 == 0 ? "Mission" + n : "Mission " + n);
			Assert.Single(Object.FindObjectsOfType<FPSPlayer>());
			Assert.Equal(Find<SpawnPoint>().spawnLocations[(n - 1) % 25].transform.position, Player.transform.position);
		}
	}

	[Fact]
	public void ALevelThatIsNoMissionSpawnsAtATaggedSpawnPoint()
	{
		// Level1 is not a mission and puts the player on some SpawnPoint-tagged object.
		Example.Load("Level1");
		Assert.Contains(Player.transform.position, GameObject.FindGameObjectsWithTag("SpawnPoint").Select(p => p.transform.position));
	}

	[Fact]
	public void AHealthPackHealsTheSpawnedPlayerAndIsUsedUp()
	{
		PlayerPrefs.SetInt("totalHealthPacks", 1);
		Example.Load("Mission1");
		var health = Find<HealthButton_Script>();
		var player = Player.GetComponent<FPSPlayer>();
		// At full health the heal button is disabled.
		Assert.False(health.HealthButton.interactable);
		Assert.Equal("1", health.RemainingHealthPacks.text);
		player.hitPoints = 30;
		Host.Run(0.02f);
		// After a frame at 30 hit points, one click heals to 100 and uses the only pack (1→0).
		Example.Click("addhealth");
		Assert.Equal(100, player.hitPoints);
		Assert.Equal(0, PlayerPrefs.GetInt("totalHealthPacks"));
		Assert.Equal("0", health.RemainingHealthPacks.text);
		player.hitPoints = 30;
		Host.Run(0.02f);
		// With no packs left the button stays disabled even when hurt.
		Assert.False(health.HealthButton.interactable);
	}

	[Fact]
	public void SavedGrenadesReachTheGrenadeWeaponASecondAfterTheStart()
	{
		PlayerPrefs.SetInt("totalGernades", 4);
		Example.Load("Mission1");
		var weapons = Object.FindObjectsOfType<WeaponBehavior>();
		Assert.Equal("4", Find<Gernade_Script>().RemainingGrenades.text);
		// The count shows at once, but ammo is still 0 at 0.9 s; by 1.1 s only weapon 10 holds the
		// 4 grenades.
		Host.Run(0.9f);
		Assert.All(weapons, w => Assert.Equal(0, w.ammo));
		Host.Run(0.2f);
		Assert.Equal(4, weapons.Single(w => w.weaponNumber == 10).ammo);
		Assert.Equal(0, weapons.Single(w => w.weaponNumber != 10).ammo);
	}

	[Fact]
	public void OnlyFleshInFrontOfTheCameraTurnsTheTracerOn()
	{
		Example.Load("Mission1");
		var detect = Find<DetectEnemyCamera_script>();
		var enemy = GameObject.FindGameObjectsWithTag("Flesh")[0];
		var spawn = Player.transform.position;
		Player.transform.position = new Vector3(0, 0, 5);
		Host.Run(0.04f);
		Assert.False(detect.EnemyTracer.activeSelf);
		Player.transform.position = spawn;
		// With the player at spawn, an enemy at z 10.6 does not trigger the tracer but one at z 9
		// does.
		enemy.transform.position = new Vector3(0, 0, 10.6f);
		Host.Run(0.04f);
		Assert.False(detect.EnemyTracer.activeSelf);
		enemy.transform.position = new Vector3(0, 0, 9);
		Host.Run(0.04f);
		Assert.True(detect.EnemyTracer.activeSelf);
		Assert.True(detect.Enemychasing.isPlaying);
		// The chase sound's time equals the 0.04 s just run, so it started in that step.
		Assert.Equal(0.04f, detect.Enemychasing.time, 3);
	}

	[Fact]
	public void TheKillPopupHidesItsDestroyTimeAfterTheStart()
	{
		Example.Load("Mission1");
		var popup = Find<EnemyKilled_ScorePopup>();
		// The popup is still up at 4.9 s and gone by 5.1 s.
		Host.Run(4.9f);
		Assert.True(popup.popUPpanal.activeSelf);
		Host.Run(0.2f);
		Assert.False(popup.popUPpanal.activeSelf);
	}

	[Fact]
	public void SpinTurnsAboutTheWorldAxesOrItsOwnUpAxis()
	{
		Example.Load("MainMenu");
		var spin = Find<RotateGameObject>();
		(spin.rot_speed_x, spin.rot_speed_y, spin.transform.rotation) = (90, 0, Quaternion.identity);
		Host.Run(1);
		Assert.Equal(-1, spin.transform.forward.y, 3);
		(spin.local, spin.transform.rotation) = (true, Quaternion.identity);
		Host.Run(1);
		Assert.Equal(1, spin.transform.forward.x, 3);
		// After a 90° roll about z, the own up axis lies along -x, so forward ends at y = 1.
		spin.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
		Host.Run(1);
		Assert.Equal(1, spin.transform.forward.y, 3);
	}
}
