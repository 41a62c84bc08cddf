/*
 * Drives a store panel. Awake picks the crate and full-version sprites according to pro status,
 * and two entry points open the panel: one from a menu, which it hides, and one from a timer
 * popup. The fromTimerPopup flag, shared by the open and close methods, decides whether closing
 * restores the menu and shows a pause ad or only hides the store. Purchase buttons play a sound
 * and forward to Purchaser, while restore goes to a StoreHandler found in the scene.
 */
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class StoreManager : MonoBehaviour {
    public GameObject store;
    private GameObject mainMenu;
    public Sprite CoinsCrateFREE;
    public Sprite CoinsCratePRO;
    public Sprite FullVersionFREE;
    public Sprite FullVersionPRO;
    public GameObject Crate;
    public GameObject FullVersion;
    /// <summary>
    /// Assigned in Awake, so it holds whichever instance awoke last.
    /// </summary>
    public static StoreManager instance;
    bool fromTimerPopup;

    void Awake()
    {
        instance = this;
        fromTimerPopup = false;
        if (GameData.Instance.isProVersion)
        {
            Crate.GetComponent<Image>().sprite = CoinsCratePRO;
            FullVersion.GetComponent<Image>().sprite = FullVersionPRO;
        }
        else
        {
            Crate.GetComponent<Image>().sprite = CoinsCrateFREE;
            FullVersion.GetComponent<Image>().sprite = FullVersionFREE;
        }

    }
	/// <summary>
	/// If the store is already open, this returns without replacing mainMenu or clearing
	/// fromTimerPopup, so the current close path is kept.
	/// </summary>
	public void EnableStoreManager(GameObject objectToDisable)
    {
        if (store.activeSelf)
        {
            return;
        }
        mainMenu = objectToDisable;
        fromTimerPopup = false;
        store.SetActive(true);
        // A null or destroyed objectToDisable is allowed, since Unity's bool conversion then skips
        // hiding it.
        if (mainMenu)
        {
            mainMenu.SetActive(false);
        }
    }
    public void EnableStore()
    {
        // Set before the early return; cleared when the store is opened from a menu.
        fromTimerPopup = true;
        if (store.activeSelf)
        {
            return;
        }
        store.SetActive(true);
    }

	public void DisableStoreManager () 
	{
        SoundManager.instance.PlaySound(5);
        // On the timer-popup path, closing only hides the store: no menu is reactivated and no
        // pause ad is shown.
        if (!fromTimerPopup)
        {
            if (mainMenu)
            {
                mainMenu.SetActive(true);
            }
            AdsController.Instance.ShowAdsAtPause();
        }
        store.SetActive(false);
    }

   

    public void OnGlassPurchase()
    {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.Buy25Coins();
    }

    public void OnBowlPurchase() {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.Buy135Coins();
    }

    public void OnPlatterPurchase() {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.Buy350Coins();

    }
    public void OnBasketPurchase() {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.Buy675Coins();

    }
    public void OnCratePurchase()
    {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.Buy1575Coins();

    }
    public void OnFullVersionPurchase()
    {

        SoundManager.instance.PlaySound(5);
        Purchaser.instance.BuyAllItems();

    }

    public void OnRestore() {

        // Looks up the StoreHandler at click time, so an active one must exist in the scene when
        // restore is pressed.
        FindObjectOfType<StoreHandler>().RestoreTransaction();
    }

}
