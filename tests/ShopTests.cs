/*
 * Drives the shop scripts through Game.Shop, which wires a main camera and the insufficient-coin
 * panel, and through Tap, which aims that camera at a named box and clicks the screen centre.
 * Prices follow from the saved coin totals before and after each tap.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	[Fact]
	public void GunShopOpensWithTheSavedCoinsAndTheFirstGunIsBoughtByItsButton()
	{
		PlayerPrefs.SetInt("total_coin", 500);
		Shop<GunShopNew>();
		Assert.Equal("500", Text("_availableTotalCoins"));
		Tap("_buyAR");
		Assert.Equal(1, PlayerPrefs.GetInt("Gun_unlock_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SELECTED_GUN"));
		Assert.Equal("10", Text("_availableBullets"));
		Assert.True(GameObject.Find("_selectedAR").activeSelf);
	}

	static int Coins()
	{
		return PlayerPrefs.GetInt("total_coin");
	}

	[Fact]
	public void ArrowPackIsBoughtWithCoinsAndDimmedWhenTooDear()
	{
		PlayerPrefs.SetInt("CoinsPref", 1000);
		new GameObject("ShopCamera") { tag = "MainCamera" }.AddComponent<Camera>();
		var button = Button("BuyButton", new Vector3(0f, 0f, 10f), Make("Frame", Vector3.zero, Make("Arrow1", Vector3.zero)));
		var sprite = button.AddComponent<SpriteRenderer>();
		button.AddComponent<ArrowBuyerScript>().confPbj = Host.Prefab(new GameObject("Confirm"));
		Host.Frame();
		Assert.Equal(1f, sprite.color.a);
		Tap("BuyButton");
		// The pack costs 800 of the 1000 coins and adds 2 arrows; with 200 left the button dims to
		// alpha 0.5, and a second tap changes nothing.
		Assert.Equal((200, 2), (PlayerPrefs.GetInt("CoinsPref"), PlayerPrefs.GetInt("purchasedArrow")));
		Assert.NotNull(GameObject.Find("Confirm"));
		Assert.Equal(0.5f, sprite.color.a);
		Tap("BuyButton");
		Assert.Equal(200, PlayerPrefs.GetInt("CoinsPref"));
	}

	[Fact]
	public void CarShopBuysAndSelectsACarAndSellsBoostersAndFuel()
	{
		PlayerPrefs.SetInt("total_coin", 300);
		Shop<CarShop>();
		Assert.Equal("300", Text("_availableTotalCoins"));
		Assert.Null(GameObject.Find("_selectFury"));
		Tap("_buyHammer");
		// Hammer costs 200 of the 300 coins, and car_unlock2 holds the car's number 2.
		Assert.Equal((100, 2), (Coins(), PlayerPrefs.GetInt("car_unlock2")));
		Assert.Null(GameObject.Find("_costBoxHammer"));
		Tap("_selectHammer");
		Assert.Equal(2, PlayerPrefs.GetInt("select_car"));
		Assert.Null(GameObject.Find("_selectHammer"));
		Assert.NotNull(GameObject.Find("_selectFury"));
		Tap("_buyBooster");
		Tap("_buyFuel");
		// Booster and fuel take the last 100; the insufficient-coin test shows a booster costs 50.
		Assert.Equal(("0", "1", "1"), (Text("_availableTotalCoins"), Text("_availableBooster"), Text("_availableFuel")));
	}

	[Fact]
	public void GunShopBuysAndSelectsAGunAndSellsBullets()
	{
		PlayerPrefs.SetInt("total_coin", 500);
		Shop<GunShopNew>();
		Tap("_buyRuger");
		// Ruger costs 400 of the 500 coins, and a bullet pack later costs 10 of the 100 left.
		Assert.Equal((100, 2), (Coins(), PlayerPrefs.GetInt("Gun_unlock_2")));
		Tap("_selectRuger");
		Assert.Equal(2, PlayerPrefs.GetInt("SELECTED_GUN"));
		Assert.NotNull(GameObject.Find("_selectedRuger"));
		Tap("_buyBullet");
		Assert.Equal(("90", "30"), (Text("_availableTotalCoins"), Text("_availableBullets")));
	}

	[Fact]
	public void TooFewCoinsSlideThePanelInAndBlockTapsUntilCancelOrPlay()
	{
		PlayerPrefs.SetInt("total_coin", 100);
		Shop<CarShop>();
		var panel = GameObject.Find("InsufficientCoin").transform;
		Tap("_buyDaster");
		Host.Frames(60);
		// After 60 frames the panel has slid to the (0, 5, 0) that Shop gave its TweenPosition.
		Assert.True(panel.localPosition == new Vector3(0f, 5f, 0f));
		Tap("_buyBooster");
		// While the panel is out, a booster tap spends nothing.
		Assert.Equal(100, Coins());
		Find<InsufficientCoinInShop>("CoinPanel").Cancel();
		Host.Frames(60);
		Assert.True(panel.localPosition == Vector3.zero);
		Tap("_buyBooster");
		// After Cancel, the same tap buys a booster for 50.
		Assert.Equal(50, Coins());
		Tap("_buyDaster");
		Find<InsufficientCoinInShop>("CoinPanel").Play();
		Host.Frame();
		Assert.Equal("Selection_page", Scene());
		Assert.True(InsufficientCoinInShop._noCoinOn);
	}

	[Fact]
	public void OwnedCarOrGunShowsAsOwnedAndASecondBuyChangesNothing()
	{
		PlayerPrefs.SetInt("total_coin", 3000);
		PlayerPrefs.SetInt("car_unlock4", 4);
		PlayerPrefs.SetInt("select_car", 4);
		Shop<CarShop>();
		// A car already owned shows no cost box.
		Assert.Null(GameObject.Find("_costBoxMonster"));
		Assert.NotNull(GameObject.Find("_selectedMonster"));
		Tap("_buyMonster");
		Load("allShop");
		PlayerPrefs.SetInt("Gun_unlock_2", 2);
		Shop<GunShopNew>();
		Assert.Null(GameObject.Find("_costBoxRuger"));
		Tap("_buyRuger");
		// Buying owned items again keeps coins at 3000 and bullets at 0.
		Assert.Equal((3000, 0, true), (Coins(), PlayerPrefs.GetInt("Total_BULLETS"), InsufficientCoinInShop._noCoinOn));
	}

	[Fact]
	public void CarouselTurnsOneSlotPerSwipeAndHomeLoadsTheMenu()
	{
		new GameObject("ShopCamera") { tag = "MainCamera" }.AddComponent<Camera>();
		InsufficientCoinInShop._noCoinOn = true;
		var carousel = new GameObject("Carousel").transform;
		carousel.gameObject.AddComponent<CircleRotation>();
		Button("home", new Vector3(0f, 0f, 10f));
		Host.Frame();
		Host.Pointer(600f, 240f, true);
		Host.Frame();
		Host.Pointer(200f, 240f, false);
		Host.Frames(60);
		// A drag from x 600 to x 200 turns the carousel one slot, checked to one decimal place.
		Assert.Equal(32.73f, carousel.eulerAngles.y, 1);
		Tap("home");
		Assert.Equal("Menu", Scene());
	}
}
