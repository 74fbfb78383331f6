// The example: plays the part of Unity, the host that loads the game's scripts. It sets the build
// scenes, keeps the player prefab in Resources and, as each scene loads, builds that scene's objects
// with the game's components and what a scene file would give them; scene files are not written,
// and the engine stand-in's blank placeholders stand in for the rest. It loads Splash, runs the
// frames, then clicks each handler that the command line names, with a second of frames after each
// and one more at the end, so that what the last click set off has shown.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Example
{
	// The buttons of the loaded scene, by the handler ("Type.handler") that each is wired to.
	static readonly Dictionary<string, Button> wired = new Dictionary<string, Button>();

	public static void Main(string[] args)
	{
		Load("Splash");
		Host.Run(4);
		foreach (var handler in args)
			Click(handler);
		Host.Run(1);
		Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
		Console.WriteLine("Money: " + Variables.playerMoney);
		foreach (var text in Object.FindObjectsOfType<Text>().Where(t => t.text != ""))
			Console.WriteLine(text.gameObject.name + ": " + text.text);
	}

	/// <summary>Loads the scene and runs its first frame, setting the game up the first time.</summary>
	public static void Load(string scene)
	{
		if (Host.buildScenes.Count == 0)
		{
			Host.buildScenes.AddRange(new[] { "Splash", "MainMenu", "Mission1", "Mission2", "Mission3", "Mission4", "Mission5" });
			Host.Keep("FPS Main_Player", Player());
			SceneManager.sceneLoaded += (loaded, mode) => Build(loaded.name);
		}
		SceneManager.LoadScene(scene);
		Host.Run(2 * Time.fixedDeltaTime);
	}

	/// <summary>
	/// Clicks a handler, named "handler" or "Type.handler", with ":argument" where it takes one: the
	/// click goes to the button wired to it where there is one, else the handler is called on the live
	/// component that has it, as a button's OnClick entry would. "walk:NAME" walks the player to the
	/// scene object NAME and "kill" kills one enemy, as the player's controller and the enemies' code
	/// would. A second of frames follows.
	/// </summary>
	public static void Click(string handler)
	{
		var parts = handler.Split(':');
		var button = wired.Where(w => w.Key == parts[0] || w.Key.EndsWith("." + parts[0])).Select(w => w.Value).FirstOrDefault();
		if (parts[0] == "walk")
			GameObject.FindGameObjectsWithTag("Player")[0].transform.position = Object.FindObjectsOfType<Transform>().First(t => t.gameObject.name == parts[1]).position;
		else if (parts[0] == "kill")
			LevelManager.EnimesToKill++;
		else if (button != null)
			button.OnPointerClick(new PointerEventData());
		else
			Call(parts[0], parts.Length > 1 ? parts[1] : null);
		Host.Run(1);
	}

	static void Call(string handler, string argument)
	{
		var type = handler.Contains('.') ? handler.Split('.')[0] : null;
		var name = handler.Split('.').Last();
		var target = Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(name) != null && (type == null || b.GetType().Name == type));
		var method = target?.GetType().GetMethod(name);
		if (method == null)
			Console.WriteLine("No handler " + handler);
		else
			method.Invoke(target, argument == null ? null : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType) });
	}

	static void Build(string scene)
	{
		wired.Clear();
		if (scene == "Splash")
			Splash();
		else if (scene == "MainMenu")
			MainMenu();
		else
			Mission();
	}

	static void Splash()
	{
		var splash = Add<SplashScreen>("SplashScreen");
		splash.fadingTime = 2;
		splash.loadLevel = "MainMenu";
		splash.prefabToLoad = "Loading Style 1";
	}

	static void MainMenu()
	{
		var menu = Add<MainMenuManager>("MainMenuManager");
		foreach (var panel in new[] { menu.WeaponMainMenu, menu.ShopPanal, menu.SettingPanal, menu.LevelPanal, menu.loadingPanal, menu.firstTimetext, menu.GearsPanal, menu.GearsPanalButtonBackG })
			panel.SetActive(false);
		var settings = Add<Setting_script>("Setting_script");
		menu.toggleAudioMute.onValueChanged.AddListener(on => settings.mute());
		settings.QualityDropDown.onValueChanged.AddListener(settings.SetQuality);
		settings.FrameRateDropDown.onValueChanged.AddListener(settings.SetFrameRate);
		settings.SensitivitySliderValue.onValueChanged.AddListener(value => settings.AdjustSliderSensitivity());
		settings.SmoothnessSliderValue.onValueChanged.AddListener(value => settings.AdjustSliderSmoothness());

		var levels = Add<LevelMenu>("LevelMenu");
		foreach (var panel in new[] { levels.Mission1SidePanal, levels.Mission2SidePanal, levels.Mission3SidePanal, levels.Mission4SidePanal, levels.Mission5SidePanal })
			panel.SetActive(false);
		Wire(levels.level01Button, levels.Mission1Click);
		Wire(levels.level02Button, levels.Mission2Click);
		Wire(levels.level03Button, levels.Mission3Click);
		Wire(levels.level04Button, levels.Mission4Click);
		Wire(levels.level05Button, levels.Mission5Click);
		Add<WeaponsMenu>("WeaponsMenu");

		var prices = new[] { (typeof(BuyGun1), 1000), (typeof(BuyGun2), 0), (typeof(BuyGun3), 3000), (typeof(BuyGun4), 6000), (typeof(BuyGun5), 9000), (typeof(BuyGun6), 15000), (typeof(BuyGear1), 2000), (typeof(BuyGear2), 500), (typeof(BuyGear3), 800) };
		foreach (var (type, price) in prices)
		{
			dynamic shop = new GameObject(type.Name).AddComponent(type);
			shop.WeaponPrice = price;
			shop.EquipText.SetActive(false);
			Wire(shop.BuyButton, Handler(shop, type.GetMethod("buyGun") != null ? "buyGun" : "buyGear"));
		}
		foreach (var type in new[] { typeof(GunEquip1), typeof(GunEquip2), typeof(GunEquip3), typeof(GunEquip4), typeof(GunEquip5), typeof(GunEquip6), typeof(GearEquip1), typeof(GearEquip2) })
		{
			dynamic equip = new GameObject(type.Name).AddComponent(type);
			equip.EquipedText.SetActive(false);
			Wire(equip.GunButton, Handler(equip, "ShowEquipedText"));
		}

		Add<ClickSound>("ClickSound");
		Add<UnityAdsInitialization>("UnityAdsInitialization").Initialization_ID = "example-game";
		Add<UnityAdManager_MainMenu>("UnityAdManager_MainMenu");
		Add<UnityRewardedVideoAds>("UnityRewardedVideoAds");
		Add<BackGrounddSound_Script>("BackGrounddSound");
		Add<RotateGameObject>("SoliderDummy").rot_speed_y = 30;
	}

	static void Mission()
	{
		var level = Add<LevelManager>("LevelManager");
		level.randomEnimes = 5;
		foreach (var toggle in new[] { level.objective1Toggle, level.objective2Toggle, level.objective3Toggle })
			toggle.isOn = false;
		foreach (var panel in new[] { level.WonMenu, level.LoseMenu, level.PauseMenu, level.SettingPanal, level.InventoryPanal, level.OutOfTime, level.EnemyKilled_PopUp, level.HeadShotPopUP })
			panel.SetActive(false);
		foreach (var text in new[] { level.EnimiesKilledWonMenuText, level.TimeWonMenuText, level.HeadShotWonMenuText, level.LevelNameWonMenuText, level.MoneyGainedTextWonMenu })
			text.transform.SetParent(level.WonMenu.transform);
		foreach (var text in new[] { level.EnimiesKilledLoseMenuText, level.TimeLoseMenuText, level.HeadShotLoseMenuText, level.LevelNameLoseMenuText, level.MoneyGainedTextLoseMenu })
			text.transform.SetParent(level.LoseMenu.transform);
		level.EnemyKilled_PopUpText.transform.SetParent(level.EnemyKilled_PopUp.transform);

		Add<SpawnPoint>("SpawnPoint").spawnLocations = Enumerable.Range(1, 25)
			.Select(n => Place(new GameObject("SpawnLocation" + n) { tag = "SpawnPoint" }, new Vector3(10 * n, 0, 100))).ToArray();

		var disarm = Add<Objective2Collision_script>("Objective2Trigger");
		Trigger(disarm.gameObject, new Vector3(0, 0, -50));
		disarm.actionButton.SetActive(false);
		Wire(disarm.actionButton.AddComponent<Button>(), disarm.UseButtonPress);
		var end = Add<ObjEndCollision_Script>("ObjEndTrigger");
		Trigger(end.gameObject, new Vector3(50, 0, -50));
		end.actionButton.SetActive(false);
		end.CompleteOtherObjFirstText.SetActive(false);
		Wire(end.actionButton.AddComponent<Button>(), end.EndUseButtonPress);

		Place(new GameObject("Enemy") { tag = "Flesh" }, new Vector3(0, 0, 30)).AddComponent<SphereCollider>();
		var health = Add<HealthButton_Script>("HealthButton");
		Wire(health.HealthButton, health.addhealth);
		Add<Gernade_Script>("Gernade");
		Add<DetectEnemyCamera_script>("DetectEnemyCamera").EnemyTracer.SetActive(false);
		Add<EnemyKilled_ScorePopup>("EnemyKilled_ScorePopup");
		Add<UnityAdManager>("UnityAdManager");
		var doubler = Add<Unity2XRewardedVideoAds>("Unity2XRewardedVideoAds");
		Wire(doubler.DoubleMoneyButton.AddComponent<Button>(), doubler.Show2xRewardedAd);
	}

	/// <summary>The player prefab: a player with its camera, and weapons with the grenade as number 10.</summary>
	static GameObject Player()
	{
		var player = new GameObject("FPS Main_Player") { tag = "Player" };
		player.AddComponent<SphereCollider>();
		player.AddComponent<FPSPlayer>();
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.SetParent(player.transform);
		camera.AddComponent<Camera>();
		var control = camera.AddComponent<CameraControl>();
		control.playerObj = player;
		var order = control.weaponObj.AddComponent<PlayerWeapons>().weaponOrder = new[] { new GameObject("Rifle"), new GameObject("Grenade") };
		for (int i = 0; i < order.Length; i++)
		{
			order[i].transform.SetParent(control.weaponObj.transform);
			order[i].AddComponent<WeaponBehavior>().weaponNumber = i == 0 ? 1 : 10;
		}
		return player;
	}

	static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

	static GameObject Place(GameObject placed, Vector3 position)
	{
		placed.transform.position = position;
		return placed;
	}

	static void Trigger(GameObject trigger, Vector3 position)
	{
		var sphere = Place(trigger, position).AddComponent<SphereCollider>();
		sphere.isTrigger = true;
		sphere.radius = 3;
	}

	static UnityAction Handler(object target, string method) => (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);

	static void Wire(Button button, UnityAction handler)
	{
		button.onClick.AddListener(handler);
		wired[handler.Method.DeclaringType.Name + "." + handler.Method.Name] = button;
	}
}
