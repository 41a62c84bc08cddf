/*
 * Exercises the coin balance, the store's open and close paths around the menu, purchases through
 * UnityPurchasing, restore and the pro upgrade. PlayerPrefs holds the coin count and unlock flags
 * the tests read back, UnityPurchasing.paymentsApproved decides whether a purchase goes through,
 * and Advertisement.isShowing tells whether closing the store played an ad. Store tests load
 * MainMenu so StoreManager, CoinManager and StoreHandler exist.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class StoreTests : EngineTest
{
	[Fact]
	public void CoinsShownHiddenInMatchAddedAndSpent()
	{
		PlayerPrefs.SetInt("Coins", 40);
		Load("Game");
		CoinManager coins = CoinManager.instance;
		GameObject button = coins.coinsText.transform.parent.gameObject;
		Assert.Equal("40", coins.coinsText.text);
		// In a match the coins button starts hidden; AddCoinsNow shows it and updates the text at
		// once.
		Assert.False(button.activeSelf);
		coins.AddCoinsNow(10);
		Assert.True(button.activeSelf);
		Assert.Equal("50", coins.coinsText.text);
		// AddCoins stores 55 straight away, but the text reaches 55 only within the next 30
		// frames.
		coins.AddCoins(5);
		Assert.Equal(55, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("50", coins.coinsText.text);
		Frames(30);
		Assert.Equal("55", coins.coinsText.text);
		// A purchase that fits deducts and updates the text; 41 against a balance of 40 is refused
		// and the stored coins stay at 40.
		Assert.True(coins.TryMakePurchase(15));
		Assert.Equal("40", coins.coinsText.text);
		Assert.False(coins.TryMakePurchase(41));
		Assert.Equal(40, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void StoreFromMenuBringsMenuBackWithPauseAd()
	{
		Load("MainMenu");
		GameObject menu = GameObject.Find("Menu");
		// Opened from the menu the store hides it; closing brings the menu back and shows an ad.
		StoreManager.instance.EnableStoreManager(menu);
		Assert.True(StoreManager.instance.store.activeSelf);
		Assert.False(menu.activeSelf);
		StoreManager.instance.DisableStoreManager();
		Assert.False(StoreManager.instance.store.activeSelf);
		Assert.True(menu.activeSelf);
		Assert.True(Advertisement.isShowing);
		// TryPurchaseCoinsFromStore opens the store again.
		CoinManager.instance.TryPurchaseCoinsFromStore();
		Assert.True(StoreManager.instance.store.activeSelf);
	}

	[Fact]
	public void StoreFromTimerPopupLeavesMenuAloneUntilOpenedFromMenu()
	{
		Load("MainMenu");
		// With removeAds stored as "true", closing the store shows no ad.
		PlayerPrefs.SetString(SharedPreferences.removeAds, "true");
		GameObject menu = GameObject.Find("Menu");
		StoreManager.instance.EnableStoreManager(menu);
		StoreManager.instance.DisableStoreManager();
		// Opened through EnableStore, closing leaves the hidden menu hidden, so the menu passed
		// earlier is not shown again.
		menu.SetActive(false);
		StoreManager.instance.EnableStore();
		StoreManager.instance.DisableStoreManager();
		Assert.False(StoreManager.instance.store.activeSelf);
		Assert.False(menu.activeSelf);
		StoreManager.instance.EnableStoreManager(menu);
		StoreManager.instance.DisableStoreManager();
		Assert.True(menu.activeSelf);
		Assert.False(Advertisement.isShowing);
	}

	[Fact]
	public void CoinPackDeclinedUntilPaymentsApproved()
	{
		Load("MainMenu");
		// Without payment approval the pack adds no coins; once approved it adds 25 and updates
		// the text.
		StoreManager.instance.OnGlassPurchase();
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		UnityPurchasing.paymentsApproved = true;
		StoreManager.instance.OnGlassPurchase();
		Assert.Equal(25, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("25", CoinManager.instance.coinsText.text);
	}

	[Fact]
	public void BuyItemUnlocksUnownedPlayerAndBallOnly()
	{
		Load("MainMenu");
		UnityPurchasing.paymentsApproved = true;
		StoreHandler handler = Object.FindObjectOfType<StoreHandler>();
		// Items 3 and 12 unlock Player12, Player22 and Ball1 and set isPurchased; buying them
		// again leaves the value "no" in place.
		handler.BuyItem(3);
		handler.BuyItem(12);
		Assert.Equal(1, PlayerPrefs.GetInt("Player12"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player22"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ball1"));
		Assert.Equal("true", PlayerPrefs.GetString("isPurchased"));
		PlayerPrefs.SetString("isPurchased", "no");
		handler.BuyItem(3);
		handler.BuyItem(12);
		Assert.Equal("no", PlayerPrefs.GetString("isPurchased"));
		// After item 23 the stored coins read 135.
		handler.BuyItem(23);
		Assert.Equal(135, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void RestoreReplaysEarlierNonConsumable()
	{
		Load("MainMenu");
		UnityPurchasing.paymentsApproved = true;
		Object.FindObjectOfType<StoreHandler>().BuyItem(21);
		// Wiping PlayerPrefs and restoring sets AllBalls again from the item 21 bought before.
		PlayerPrefs.DeleteAll();
		StoreManager.instance.OnRestore();
		Assert.Equal("true", PlayerPrefs.GetString(SharedPreferences.AllBalls));
	}

	[Fact]
	public void FullVersionMakesProAndNextStoreAwakeShowsProArt()
	{
		Load("MainMenu");
		Assert.Equal("CoinsCrateFREE", StoreManager.instance.Crate.GetComponent<Image>().sprite.name);
		UnityPurchasing.paymentsApproved = true;
		// Pro is set at once, while the store art switches only when MainMenu is loaded again.
		StoreManager.instance.OnFullVersionPurchase();
		Assert.True(GameData.Instance.isProVersion);
		Load("MainMenu");
		Assert.Equal("CoinsCratePRO", StoreManager.instance.Crate.GetComponent<Image>().sprite.name);
		Assert.Equal("FullVersionPRO", StoreManager.instance.FullVersion.GetComponent<Image>().sprite.name);
	}
}
