/*
 * The constructor runs one frame and then counts the three static purchase events in this
 * instance's own fields. Each test opens a dialog for a vehicle at a set currency count and checks
 * which window shows, what it displays, which event fires and what the garage selects after buying
 * with currency or with a currency pack.
 */
using System.Linq;
using Garage;
using IAP;
using ParkingGame.Gameplay;
using UnityEngine;
using Xunit;

public class CurrencyMenusTests
{
	readonly Scene scene = Scene.Build();
	readonly CurrencyMenus menus;
	int vehicleBought, packBought, nothingBought;

	public CurrencyMenusTests()
	{
		menus = scene.commonMenus;
		Engine.RunFrames(1, 0.25f);
		CurrencyMenus.SpecificGarageVehicleBought += () => vehicleBought++;
		CurrencyMenus.CurrencyPackContainingSpecificGarageVehicleBought += () => packBought++;
		CurrencyMenus.NothingBought += () => nothingBought++;
	}

	/// <summary>
	/// Names of the MenuWindows under the menus' parent, space-separated; an empty string when none
	/// is open.
	/// </summary>
	string OpenWindows() => string.Join(" ", menus.transform.parent.GetComponentsInChildren<MenuWindow>().Select(window => window.name));

	[Fact]
	public void OpenPicksTheDialogByWhetherThePlayerCanAffordTheVehicle()
	{
		scene.store.CurrencyCount = 500;
		CurrencyMenus.OpenCommon(VehicleType.Car1);
		CurrencyMenus.OpenEndScreen(VehicleType.Car2);
		CurrencyMenus.OpenCommon(VehicleType.Car0);
		// 500 affords Car1, so the common open shows the enough dialog; Car2 gets the end-screen
		// not-enough dialog; the Car0 call adds no window.
		Assert.Equal(CurrencyMenus.CommonEnoughCurrencyMenuName + " " + CurrencyMenus.EndScreenNotEnoughCurrencyMenuName, OpenWindows());
		CurrencyMenus.CloseAll();
		Assert.Empty(OpenWindows());
	}

	[Fact]
	public void EnoughDialogBuysTheVehicleAndCountsAnotherItemAsAPack()
	{
		scene.store.CurrencyCount = 3500;
		CurrencyMenus.OpenCommon(VehicleType.Car1);
		// Buying UnlockCar2 while Car1's dialog is open counts as a pack, not as the shown
		// vehicle.
		scene.store.PurchaseWithCurrency(IAPItemID.UnlockCar2);
		Assert.Equal(1, packBought);
		Assert.Equal(("500", "ARROW"), (menus.unlockCarDisplayIAPCurrencyCount.GetComponent<exSpriteFont>().text, menus.vehicleNameTxt.text));
		// GetComponentsInChildren includes the parent itself, so "Images" comes first and Car1 is
		// the only image.
		Assert.Equal("Images Car1", string.Join(" ", menus.imagesParent.GetComponentsInChildren<Transform>().Select(image => image.name)));
		Scene.Press(menus.unlockCarCurrencyCondition);
		Assert.False(menus.EnoughCurrencyMenu.gameObject.activeSelf);
		// This purchase closes the dialog and leaves the garage's vehicle at -1; after crash
		// handling starts, buying Car3 selects it, and both purchases count as vehicles.
		Assert.Equal((VehicleType)(-1), scene.garage.Config.CurrentVehicleType);
		scene.gameManager.StartCrashHandlingProcess(CrashHandling.CrashContext.Collision);
		CurrencyMenus.OpenCommon(VehicleType.Car3);
		Scene.Press(menus.unlockCarCurrencyCondition);
		Assert.Equal(VehicleType.Car3, scene.garage.Config.CurrentVehicleType);
		Assert.Equal((2, 1), (vehicleBought, packBought));
	}

	[Fact]
	public void NotEnoughDialogPointsAtTheSmallestPackAndSwapsOnceAffordable()
	{
		// 1200 is short of Car5's price, so the dialog points at the medium pack of 3000.
		scene.store.CurrencyCount = 1200;
		CurrencyMenus.OpenCommon(VehicleType.Car5);
		Assert.Equal(IAPItemID.MediumCurrencyPack, menus.buyCoinsPackIAPCondition.itemID);
		Assert.Equal("3000", menus.notEnoughCurrencyIAPCurrencyCount.GetComponent<exSpriteFont>().text);
		// Raising the count to 3000 swaps the open dialog with no new open call.
		scene.store.CurrencyCount = 3000;
		Assert.False(menus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		Assert.True(menus.EnoughCurrencyMenu.gameObject.activeSelf);
	}

	[Fact]
	public void PackBroughtTheVehicleOnlyOnceBillingPays()
	{
		CurrencyMenus.OpenCommon(VehicleType.Car5);
		Scene.Press(menus.buyCoinsPackIAPCondition);
		// Without payment the pack press leaves the count at 0 and counts no pack.
		Assert.Equal(0, scene.store.CurrencyCount);
		BillingService.Pays = true;
		try
		{
			Scene.Press(menus.buyCoinsPackIAPCondition);
		}
		finally
		{
			// Pays is static, so it is reset even if the press throws.
			BillingService.Pays = false;
		}
		// A paid pack adds 5000 and counts once, and both dialogs close.
		Assert.Equal((5000, 1), (scene.store.CurrencyCount, packBought));
		Assert.False(menus.NotEnoughCurrencyMenu.gameObject.activeSelf || menus.EnoughCurrencyMenu.gameObject.activeSelf);
	}

	[Fact]
	public void CloseButtonClosesTheDialogAndRaisesNothingBought()
	{
		CurrencyMenus.OpenCommon(VehicleType.Car1);
		// Without enough currency the Car1 open shows the not-enough dialog, whose first close
		// command is pressed.
		Scene.Press(menus.NotEnoughCurrencyMenu.GetComponentsInChildren<CloseMenuCommand>()[0]);
		Assert.False(menus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		Assert.Equal(1, nothingBought);
	}
}
