/*
 * Shows a three-state achievement kept in one preference under achievementTag and pays its reward:
 * UnlockAchievement moves it to 2, adds the coins at once and reruns Start to redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnFireAchievement : MonoBehaviour {

	public int coinsToBeGivenOnUnlock;
	public string achievementTag;

	public GameObject complete;
	public GameObject incomplete;
	public Text totalCoinsText;
	public Button collect;

	void Start()
	{
		// Each branch below rereads the preference; a value other than 0, 1 or 2 matches none and
		// leaves the button and markers as they were.
		totalCoinsText.text = coinsToBeGivenOnUnlock.ToString();

		// 0 = goal not done
		// 1 = complete not collected
		// 2 = completed and collected

		if(PlayerPrefs.GetInt(achievementTag, 0) == 0)
		{
			collect.interactable = false;

			complete.SetActive(false);
			incomplete.SetActive(true);
		}
		else if(PlayerPrefs.GetInt(achievementTag, 0) == 1)
		{
			collect.interactable = true;

			complete.SetActive(false);
			incomplete.SetActive(true);
		}
		else if(PlayerPrefs.GetInt(achievementTag, 0) == 2)
		{
			collect.interactable = true;
			complete.SetActive(true);
			incomplete.SetActive(false);
		}
	}

	public void UnlockAchievement()
	{
		SoundManager.instance.PlaySound(5);
		PlayerPrefs.SetInt(achievementTag, 2);
        CoinManager.instance.AddCoinsNow(coinsToBeGivenOnUnlock);
		PlayerPrefs.Save();
		Start();
	}

	public bool CheckIfCollectable()
	{
		// Only state 1, reached but not yet paid, counts as collectable.
		if(PlayerPrefs.GetInt(achievementTag, 0) == 1)
		{
			return true;
		}

		return false;
	}
}
