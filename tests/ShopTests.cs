/*
 * Checks the shop and equip screens in the main menu. Buying takes money and writes sold flags to
 * PlayerPrefs, equip entries unlock from those flags on the next load, and the preview shows one
 * item at a time. Find(string) returns dynamic so fields of each BuyGunN type can be read without
 * naming it.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void BuyingAGunTakesItsPriceSavesItAndHidesItsBuyButton()
	{
		Example.Load("MainMenu");
		Variables.playerMoney = 40000;
		// 40000 covers every listed gun; BuyGun2 is left out.
		foreach (var gun in new[] { "BuyGun1", "BuyGun3", "BuyGun4", "BuyGun5", "BuyGun6" })
		{
			var shop = Find(gun);
			int money = Variables.playerMoney;
			Assert.Equal("Price: " + shop.WeaponPrice, shop.priceText.text);
			Assert.True(shop.BuyButton.interactable);
			Example.Click(gun + ".buyGun");
			Assert.Equal(money - shop.WeaponPrice, PlayerPrefs.GetInt("playerMoney"));
			// gun[6] is the digit in "BuyGunN", giving keys such as IsGunSold3.
			Assert.Equal(1, PlayerPrefs.GetInt("IsGunSold" + gun[6]));
			Assert.False(shop.BuyButton.gameObject.activeSelf || shop.priceTextGameObject.activeSelf || shop.LockPanal.activeSelf);
			Assert.True(shop.EquipText.activeSelf);
		}
		Example.Load("MainMenu");
		foreach (var gun in new[] { "BuyGun1", "BuyGun2", "BuyGun3", "BuyGun4", "BuyGun5", "BuyGun6" })
			Assert.False(Find(gun).BuyButton.gameObject.activeSelf);
	}

	[Fact]
	public void AGunDearerThanTheMoneyCannotBeBought()
	{
		Example.Load("MainMenu");
		Variables.playerMoney = 999;
		// After one frame at 999 every listed gun is disabled, and clicking writes no sold flag
		// and spends nothing.
		Host.Run(0.02f);
		foreach (var gun in new[] { "BuyGun1", "BuyGun3", "BuyGun4", "BuyGun5", "BuyGun6" })
		{
			Assert.False(Find(gun).BuyButton.interactable);
			Example.Click(gun + ".buyGun");
			Assert.Equal(0, PlayerPrefs.GetInt("IsGunSold" + gun[6]));
		}
		Assert.Equal(999, Variables.playerMoney);
	}

	[Fact]
	public void GearOneSellsOnceWhileGrenadesAndHealthPacksSellAgain()
	{
		Example.Load("MainMenu");
		var gear = Find<BuyGear1>();
		Example.Click("BuyGear1.buyGear");
		Assert.Equal(1, PlayerPrefs.GetInt("IsGearSold1"));
		Assert.False(gear.BuyButton.interactable || gear.BuyButton.gameObject.activeSelf);
		Example.Click("BuyGear2.buyGear");
		Example.Click("BuyGear2.buyGear");
		Example.Click("BuyGear3.buyGear");
		// 10000 − 2000 − 2×500 − 800 = 6200 money left; grenades go from 3 to 5 and packs from 3
		// to 4.
		Assert.Equal((10000 - 2000 - 500 - 500 - 800, 5, 4), (PlayerPrefs.GetInt("playerMoney"), PlayerPrefs.GetInt("totalGernades"), PlayerPrefs.GetInt("totalHealthPacks")));
		Assert.Equal("Grenade = 5", Find<BuyGear2>().TotalBoughtText.text);
		Assert.Equal("Health Packs = 4", Find<BuyGear3>().TotalBoughtText.text);
		Assert.True(Find<BuyGear2>().BuyButton.interactable && Find<BuyGear3>().BuyButton.interactable);
		// 499 is below the 500 grenade price, so both repeat items are disabled after a frame.
		Variables.playerMoney = 499;
		Host.Run(0.02f);
		Assert.False(Find<BuyGear2>().BuyButton.interactable || Find<BuyGear3>().BuyButton.interactable);
	}

	[Fact]
	public void ShopTestButtonsChangeAndWipeTheSavedValues()
	{
		Example.Load("MainMenu");
		Example.Click("AddMoney");
		// AddMoney adds 10000 and ReduceMoney takes 5000, giving 20000 then 15000.
		Assert.Equal(20000, PlayerPrefs.GetInt("playerMoney"));
		Example.Click("ReduceMoney");
		Assert.Equal(15000, PlayerPrefs.GetInt("playerMoney"));
		Example.Click("Gun1Equiped");
		Assert.Equal(1, PlayerPrefs.GetInt("IsGun1Equiped"));
		Example.Click("ReduceHealth");
		Assert.Equal((0, 0, 0f, 0f), (PlayerPrefs.GetInt("playerMoney"), PlayerPrefs.GetInt("totalHealthPacks"), PlayerPrefs.GetFloat("SensitivityValue"), PlayerPrefs.GetFloat("SmoothnessValue")));
		Example.Click("ResetButton");
		Assert.Equal(0, PlayerPrefs.GetInt("IsGun1Equiped"));
		// The default 1 passes only if the key is 1 or was deleted.
		Assert.Equal(1, PlayerPrefs.GetInt("FIRSTTIMEOPENING", 1));
	}

	[Fact]
	public void EquipEntriesStayLockedUntilTheirItemIsSold()
	{
		var entries = new[] { ("GunEquip1", "IsGunSold1"), ("GunEquip3", "IsGunSold3"), ("GunEquip4", "IsGunSold4"), ("GunEquip5", "IsGunSold5"), ("GunEquip6", "IsGunSold6"), ("GearEquip1", "IsGearSold1"), ("GearEquip2", "IsGearSold2") };
		// Phase 0 has nothing sold and marks the even entries sold; phase 1 sees those unlocked
		// and marks all; phase 2 sees every entry unlocked.
		for (int phase = 0; phase < 3; phase++)
		{
			Example.Load("MainMenu");
			for (int i = 0; i < entries.Length; i++)
			{
				bool sold = phase == 2 || (phase == 1 && i % 2 == 0);
				Example.Click(entries[i].Item1 + ".ShowEquipedText");
				Assert.Equal(!sold, Find(entries[i].Item1).LockImage.activeSelf);
				Assert.Equal(sold, Find(entries[i].Item1).GunButton.interactable);
				Assert.Equal(sold, Find(entries[i].Item1).EquipedText.activeSelf);
				if (phase == 1 || i % 2 == 0)
					PlayerPrefs.SetInt(entries[i].Item2, 1);
			}
			// GunEquip2 is never tied to a sold flag and is always unlocked and equipped.
			Assert.True(Find<GunEquip2>().EquipedText.activeSelf && Find<GunEquip2>().GunButton.interactable);
			Assert.False(Find<GunEquip2>().LockImage.activeSelf);
		}
	}

	[Fact]
	public void WeaponPreviewShowsOnlyTheChosenGunOrGear()
	{
		Example.Load("MainMenu");
		var menu = Find<WeaponsMenu>();
		var guns = new[] { menu.Gun1, menu.Gun2, menu.Gun3, menu.Gun4, menu.Gun5, menu.Gun6 };
		var gears = new[] { menu.Gear1, menu.Gear2, menu.Gear3 };
		for (int n = 1; n <= 6; n++)
		{
			Example.Click("Gun" + n + "ButtonPressed");
			for (int i = 0; i < 6; i++)
				Assert.Equal(i == n - 1, guns[i].activeSelf);
		}
		for (int n = 1; n <= 3; n++)
		{
			Example.Click("Gear" + n + "ButtonPressed");
			for (int i = 0; i < 3; i++)
				Assert.Equal(i == n - 1, gears[i].activeSelf);
			// Choosing gear leaves the last chosen gun, Gun6, shown.
			Assert.True(guns[5].activeSelf);
		}
	}
}
