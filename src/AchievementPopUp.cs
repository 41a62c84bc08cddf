/*
 * Slides an achievement panel in and out through the animator's "IsIn" flag and hides or shows a
 * caller-supplied object around it; EnableStoreManager stores that object so DisableStoreManager
 * later re-shows the same one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AchievementPopUp : MonoBehaviour {

    public GameObject popUp;
    GameObject mainMenu;
    public Animator achievementAnimator;
	public static AchievementPopUp instance;

	/// <summary>
	/// Keeps the first instance in the static field, and any later copy destroys its own game
	/// object.
	/// </summary>
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}
    public void EnableStoreManager(GameObject objectToDisable)
    {
        mainMenu = objectToDisable;
        
        StartCoroutine(EnablePopUp());
    }

    public void DisableStoreManager()
    {
        SoundManager.instance.PlaySound(5);
        StartCoroutine(DisablePopUp());
    }

    IEnumerator EnablePopUp()
    {
        
        achievementAnimator.SetBool("IsIn", true);
        // The object is hidden only after 0.9 s, so it stays visible while the panel animates in;
        // a null object is skipped here and on disable.
        yield return new WaitForSeconds(0.9f);

        if (mainMenu)
        {
            mainMenu.SetActive(false);
        }
    }

    IEnumerator DisablePopUp()
    {
        achievementAnimator.SetBool("IsIn", false);
        if (mainMenu)
        {
            mainMenu.SetActive(true);
        }

        yield return null;
    }
}
