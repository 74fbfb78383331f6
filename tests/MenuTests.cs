/*
 * Drives the splash screen, main menu, settings, level menu and click sound through scene loads,
 * handler clicks and simulated time. It checks the panels shown, the PlayerPrefs keys written and
 * the engine settings applied. Several tests reload MainMenu to prove that saved keys are read
 * back rather than reseeded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashFadesItsTextsInAndOutThenLoadsTheMainMenu()
	{
		// Cleared so the final assertion proves the splash set the loading style.
		LO_LoadingScreen.prefabName = null;
		Example.Load("Splash");
		var splash = Find<SplashScreen>();
		// At 1.9 s both texts are fully shown, by 2.1 s both have faded to 0, and the scene
		// changes only by 3.1 s.
		Host.Run(1.9f);
		Assert.Equal(1, splash.splashText.canvasRenderer.GetAlpha());
		Assert.Equal(1, splash.splashText1.canvasRenderer.GetAlpha());
		Host.Run(0.2f);
		Assert.Equal(0, splash.splashText.canvasRenderer.GetAlpha());
		Assert.Equal(0, splash.splashText1.canvasRenderer.GetAlpha());
		Assert.Equal("Splash", Scene);
		Host.Run(1);
		Assert.Equal("MainMenu", Scene);
		Assert.Equal("Loading Style 1", LO_LoadingScreen.prefabName);
	}

	[Fact]
	public void FirstLaunchSavesTheDefaultsAndALaterLaunchKeepsWhatWasSaved()
	{
		Example.Load("MainMenu");
		Assert.True(Find<MainMenuManager>().firstTimetext.activeSelf);
		// First-launch defaults are 10000 money, 3 grenades, 3 health packs, quality index 2 and
		// frame-rate index 2.
		Assert.Equal(new[] { 10000, 3, 3, 2, 2 }, new[] { "playerMoney", "totalGernades", "totalHealthPacks", "SelectedQuality", "FrameRates" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(3f, PlayerPrefs.GetFloat("SensitivityValue"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("SmoothnessValue"));
		// With MuteState unset the audio toggle starts on.
		Assert.True(Find<MainMenuManager>().toggleAudioMute.isOn);

		// Keys written before the reload must win over the defaults, and MuteState 1 turns the
		// toggle off.
		PlayerPrefs.SetInt("playerMoney", 500);
		PlayerPrefs.SetInt("MuteState", 1);
		Example.Load("MainMenu");
		Assert.Contains("NOT First Time Opening", Log);
		Assert.Equal(500, Variables.playerMoney);
		Assert.False(Find<MainMenuManager>().toggleAudioMute.isOn);
	}

	[Fact]
	public void SavedValuesComeBackAsSavedAfterAChange()
	{
		(Variables.playerMoney, Variables.playerMoneyGained, Variables.totalGernades, Variables.totalHealthPacks, Variables.SensitivityValue, Variables.SmoothnessValue) = (1, 2, 3, 4, 5, 6);
		SavedVariables.SaveVariables();
		(Variables.playerMoney, Variables.playerMoneyGained, Variables.totalGernades, Variables.totalHealthPacks, Variables.SensitivityValue, Variables.SmoothnessValue) = (9, 9, 9, 9, 9, 9);
		// A round trip through SavedVariables restores every field, with the last two read back as
		// floats.
		SavedVariables.Load();
		Assert.Equal((1, 2, 3, 4, 5f, 6f), (Variables.playerMoney, Variables.playerMoneyGained, Variables.totalGernades, Variables.totalHealthPacks, Variables.SensitivityValue, Variables.SmoothnessValue));
	}

	[Fact]
	public void MenuHandlersSwitchTheirPanelsAndEachFrameShowsMoneyAndQuality()
	{
		Example.Load("MainMenu");
		var menu = Find<MainMenuManager>();
		// Each handler shows its own panels and hides the ones it replaces.
		Example.Click("ShopButtonPressed");
		Assert.True(menu.ShopPanal.activeSelf);
		Assert.False(menu.mainMenu.activeSelf || menu.SoliderDummy.activeSelf || menu.SettingPanal.activeSelf);
		Example.Click("GearsPanalbuttonPressed");
		Assert.True(menu.GearsPanal.activeSelf && menu.GearsPanalButtonBackG.activeSelf);
		Assert.False(menu.WeaponsPanal.activeSelf || menu.WeaponsPanalButtonBackG.activeSelf);
		Example.Click("SettingButtonPressed");
		Assert.True(menu.SettingPanal.activeSelf && menu.WeaponsPanal.activeSelf);
		Assert.False(menu.ShopPanal.activeSelf || menu.GearsPanal.activeSelf);
		Example.Click("PlayButtonPressed");
		Assert.True(menu.WeaponMainMenu.activeSelf);
		Assert.False(menu.SettingPanal.activeSelf);
		Example.Click("MainMenuManager.LevelMenu");
		Assert.True(menu.LevelPanal.activeSelf && menu.WeaponMainMenu.activeSelf);
		Example.Click("mapButtonPressed");
		Assert.False(menu.LevelPanal.activeSelf || menu.WeaponMainMenu.activeSelf || menu.mainMenu.activeSelf);

		// The back button acts after a delay: still hidden at 0.06 s, shown by 0.12 s.
		menu.BackButtonPressed();
		Host.Run(0.06f);
		Assert.False(menu.mainMenu.activeSelf);
		Host.Run(0.06f);
		Assert.True(menu.mainMenu.activeSelf && menu.SoliderDummy.activeSelf);

		// One 0.02 s frame copies money into the text and applies the saved quality index.
		Variables.playerMoney = 4321;
		PlayerPrefs.SetInt("SelectedQuality", 4);
		Host.Run(0.02f);
		Assert.Equal("4321", menu.MoneyText.text);
		Assert.Equal(4, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void MissionButtonsLoadTheirScenesAndQuitEndsTheGame()
	{
		for (int n = 1; n <= 5; n++)
		{
			Example.Load("MainMenu");
			Example.Click("loadMission" + n);
			// Mission buttons go through MadLevel, so the level name is checked rather than the
			// active scene.
			Assert.Equal("Mission" + n, MadLevelManager.MadLevel.currentLevelName);
		}
		Example.Load("MainMenu");
		Example.Click("loadTestScene");
		Assert.Equal("Level1", Scene);
		Example.Load("MainMenu");
		Example.Click("loadTestScene1");
		Assert.Equal("Level2", Scene);
		Example.Load("MainMenu");
		Example.Click("Quit");
		// Quit only raises Host.quit here.
		Assert.True(Host.quit);
	}

	[Fact]
	public void SettingsApplyAndSaveEachChangeAndShowTheSavedValuesOnStart()
	{
		Example.Load("MainMenu");
		var settings = Find<Setting_script>();
		// Setting the widget values alone must save and apply them, so their change handlers run.
		settings.SensitivitySliderValue.value = 7;
		settings.SmoothnessSliderValue.value = 0.5f;
		settings.QualityDropDown.value = 4;
		Assert.Equal(7f, PlayerPrefs.GetFloat("SensitivityValue"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SmoothnessValue"));
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedQuality"));
		// Dropdown index maps to frame rate as 0→15, 1→20, 2→30, 3→60. The loop ends on index 1,
		// which the reload below expects.
		foreach (var (index, rate) in new[] { (3, 60), (0, 15), (2, 30), (1, 20) })
		{
			settings.FrameRateDropDown.value = index;
			Assert.Equal(rate, Application.targetFrameRate);
			Assert.Equal(index, PlayerPrefs.GetInt("FrameRates"));
		}
		// Mute flips AudioListener.pause and stores MuteState as 1 or 0.
		Example.Click("mute");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("MuteState"));
		Example.Click("mute");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("MuteState"));

		Example.Load("MainMenu");
		settings = Find<Setting_script>();
		Assert.Equal((7f, 0.5f, 4, 1), (settings.SensitivitySliderValue.value, settings.SmoothnessSliderValue.value, settings.QualityDropDown.value, settings.FrameRateDropDown.value));
	}

	[Fact]
	public void AnUnknownFrameRateIndexChangesNothing()
	{
		Example.Load("MainMenu");
		// Index 7 is outside 0..3, so the rate stays at the default 30 and the key stays 2.
		Find<Setting_script>().SetFrameRate(7);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(2, PlayerPrefs.GetInt("FrameRates"));
	}

	[Fact]
	public void PassedLevelsUnlockAndTheLevelMenuLoadsTheChosenMission()
	{
		for (int passed = 2; passed <= 5; passed++)
		{
			// Reset clears PlayerPrefs between passes. Fields are read by built names such as
			// level03Button and Mission3Lock.
			Host.Reset();
			PlayerPrefs.SetInt("LevelPassed", passed);
			Example.Load("MainMenu");
			var levels = Find<LevelMenu>();
			for (int level = 2; level <= 5; level++)
			{
				// Level n opens and hides its lock only when n ≤ LevelPassed; with passed 3,
				// levels 2 and 3 open and 4 and 5 stay locked.
				Assert.Equal(level <= passed, ((Button)typeof(LevelMenu).GetField("level0" + level + "Button").GetValue(levels)).interactable);
				Assert.Equal(level > passed, ((GameObject)typeof(LevelMenu).GetField("Mission" + level + "Lock").GetValue(levels)).activeSelf);
			}
		}
		Host.Reset();
		PlayerPrefs.SetInt("LevelPassed", 3);
		Example.Load("MainMenu");
		var menu = Find<LevelMenu>();
		// With LevelPassed 3, the click on locked Mission 4 leaves Mission 3's side panel as the
		// only one shown.
		Example.Click("Mission3Click");
		Example.Click("Mission4Click");
		Assert.Equal(new[] { false, false, true, false, false }, new[] { menu.Mission1SidePanal, menu.Mission2SidePanal, menu.Mission3SidePanal, menu.Mission4SidePanal, menu.Mission5SidePanal }.Select(p => p.activeSelf));
		Example.Click("LevelMenu.SetStyle:Loading Style 2");
		Assert.Equal("Loading Style 2", LO_LoadingScreen.prefabName);
		// Reset zeroes LevelPassed and money, which relocks level 2.
		Example.Click("resetPlayerPrefs");
		Assert.False(menu.level02Button.interactable);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelPassed"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerMoney"));
		Example.Click("ChangeToScene:Mission2");
		Assert.Equal("Mission2", Scene);
	}

	[Fact]
	public void ClickSoundPlaysOnItsButtonAndOutlivesTheScene()
	{
		Example.Load("MainMenu");
		var sound = Find<ClickSound>();
		sound.GetComponent<Button>().OnPointerClick(null);
		Assert.True(sound.GetComponent<AudioSource>().isPlaying);
		Example.Click("loadMission1");
		// The same ClickSound instance survives loading Mission1.
		Assert.Same(sound, Find<ClickSound>());
	}
}
