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
}
