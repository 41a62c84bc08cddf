/*
 * Each time the object is enabled, counts the achievements in both lists that report themselves
 * collectable and shows that count on a badge, or hides the badge when it is zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnyAchievementsToCollect : MonoBehaviour {

	public Image boxImage;
	public Text boxText;
	public List<GoalsAchievement> goalAchievements;
	public List<OnFireAchievement> otherAchievements;


	void OnEnable()
	{
		int achievementsCount = 0;
		for(int i = 0; i < goalAchievements.Count; i++)
		{
			if(goalAchievements[i].CheckIfCollectable())
			{
				achievementsCount++;
			}
		}

		for(int i = 0; i < otherAchievements.Count; i++)
		{
			if(otherAchievements[i].CheckIfCollectable())
			{
				achievementsCount++;
			}
		}

		// Two ready goal achievements plus one other show "3".
		if(achievementsCount > 0)
		{
			boxImage.gameObject.SetActive(true);
			boxText.text = achievementsCount.ToString();
		}
		else
		{
			boxImage.gameObject.SetActive(false);
		}
	}
}
