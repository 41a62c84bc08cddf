/*
 * Keeps the coin balance in the "Coins" preference and mirrors it in a text field. Purchases and
 * instant grants update the text at once, while AddCoins saves the new total first and then
 * animates coins flying to the counter, raising the shown number by one as each arrives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour {

	public static CoinManager instance;
	public Text coinsText;

	public Image coin;

    private int currentCoinsOnDisplay;

	void Awake()
	{
        // Assigned unconditionally, so the last CoinManager to wake becomes the shared instance.
        instance = this;
	}

	// Use this for initialization
	void Start () {
		// Hides the coin panel during play when a GameManager exists with its game flag set;
		// AddCoins and AddCoinsNow show it again.
		if(GameManager.instance && GameManager.instance.game)
		{
			coinsText.transform.parent.gameObject.SetActive(false);
		}

		UpdateText();
	}

	public void UpdateText()
	{
        currentCoinsOnDisplay = PlayerPrefs.GetInt("Coins", 0);
        coinsText.text = currentCoinsOnDisplay.ToString();
	}

	public void AddCoins(int coins)
	{
		coinsText.transform.parent.gameObject.SetActive(true);
		int coinsTotal = PlayerPrefs.GetInt("Coins", 0) + coins;
		
		PlayerPrefs.SetInt("Coins", coinsTotal);
		PlayerPrefs.Save();
		// The saved total is already final here; the coroutine only changes what is displayed.
		StartCoroutine(StartAddingCoins(coins));
	}

	public void AddCoinsNow(int coins)
	{
		coinsText.transform.parent.gameObject.SetActive(true);
		int coinsTotal = PlayerPrefs.GetInt("Coins", 0) + coins;
		
		PlayerPrefs.SetInt("Coins", coinsTotal);
		PlayerPrefs.Save();
		UpdateText();
	}

	public bool CanMakePurchase(int coins)
	{
		// A cost of zero or less always passes.
		if(coins <= PlayerPrefs.GetInt("Coins", 0))
		{
			return true;
		}

		return false;
	}

	public bool TryMakePurchase(int coins)
	{
		if(CanMakePurchase(coins))
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) - coins);
			PlayerPrefs.Save();
			UpdateText();

			return true;
		}

		return false;
	}

	IEnumerator StartAddingCoins(int coins)
	{
		for(int i = 0; i < coins; i++)
		{
			StartCoroutine(AddOneCoin(coins + 1));
			// Spreads the flights over about 0.2 s: with 10 coins they start 0.02 s apart, each
			// moving at speed 11.
			yield return new WaitForSeconds(0.2f/coins);
		}
	}

	IEnumerator AddOneCoin(float speed)
	{
		Vector3 startPos = Vector3.zero;
		Vector3 endPos = coinsText.gameObject.transform.position;
		coin.enabled = true;

		float t = 0;
		while(t < 1)
		{
			t += Time.deltaTime * speed * 5;
			coin.gameObject.transform.position = Vector3.Lerp(startPos, endPos, t);
			yield return null;
		}

		coin.enabled = false;
        currentCoinsOnDisplay++;
        coinsText.text = currentCoinsOnDisplay.ToString();
	}

	
	public void TryPurchaseCoinsFromStore()
	{
		SoundManager.instance.PlaySound(5);
		StoreManager.instance.EnableStoreManager(null);
	}
}
