/*
 * Shows progress toward a goal-count achievement stored in preferences and pays its coin reward:
 * goalsTag holds the count, achievementTag becomes 1 after collection, and UnlockAchievement
 * reruns Start to redraw the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoalsAchievement : MonoBehaviour {

	public int totalGoals;
	public int coinsToBeGivenOnUnlock;

	public string goalsTag;
	public string achievementTag;
	public Text currentGoalsText;
	public GameObject complete;
	public GameObject incomplete;
	public Text totalCoinsText;
	public Button collect;

	void Start()
	{
		int goals = PlayerPrefs.GetInt(goalsTag, 0);
		// Clamps only the shown count: 12 goals against totalGoals 10 display "10/10 GOAL".
		goals = Mathf.Min(goals, totalGoals);

		currentGoalsText.text = goals.ToString() + "/" + totalGoals.ToString() + " GOAL";
		totalCoinsText.text = coinsToBeGivenOnUnlock.ToString();
		if(goals < totalGoals)
		{
			collect.interactable = false;
		}
		else
		{
			collect.interactable = true;
		}

		if(PlayerPrefs.GetInt(achievementTag, 0) == 1)
		{
			complete.SetActive(true);
			incomplete.SetActive(false);
		}
		else
		{
			complete.SetActive(false);
			incomplete.SetActive(true);
		}
	}

	public void UnlockAchievement()
	{
		SoundManager.instance.PlaySound(5);
		PlayerPrefs.SetInt(achievementTag, 1);
        CoinManager.instance.AddCoinsNow(coinsToBeGivenOnUnlock);
		PlayerPrefs.Save();
		Start();
	}

	public bool CheckIfCollectable()
	{
		// Collectable means the goal count is reached and the reward flag is still 0.
		if(PlayerPrefs.GetInt(goalsTag, 0) >= totalGoals && PlayerPrefs.GetInt(achievementTag, 0) == 0)
		{
			return true;
		}

		return false;
	}
}
