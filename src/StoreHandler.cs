/*
 * Starts in-app purchases and grants what they buy. BuyItem maps a numeric item ID to an InAppID
 * name, skips products whose ownership flag is already stored, and asks Purchaser to buy. GiveItem
 * takes a bought product name, sets the matching preference flags or adds coins, then saves and
 * refreshes CoinManager's text. The unlock keys are shared, so BuyItem's checks and GiveItem's
 * grants must keep the same index scheme.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class StoreHandler : MonoBehaviour {

    /// <summary>
    /// Scratch index for building preference keys in BuyItem; it carries nothing between calls.
    /// </summary>
    int temp;

    /// <summary>
    /// Values travel as their names: BuyItem sends a value's ToString() and GiveItem parses a name
    /// back. BuyItem's itemID is each value's position plus one, and GiveItem's range checks need
    /// Player2 to Player10 and Ball2 to Ball10 to stay contiguous, so reordering or renaming
    /// changes what is sent and accepted.
    /// </summary>
    public enum InAppID
    {
        NoAds,
        Player2,
        Player3,
        Player4,
        Player5,
        Player6,
        Player7,
        Player8,
        Player9,
        Player10,
        AllPlayers,
        Ball2,
        Ball3,
        Ball4,
        Ball5,
        Ball6,
        Ball7,
        Ball8,
        Ball9,
        Ball10,
        AllBalls,
        Glass,
        Bowl,
        Platter,
        Basket,
        Crate,
        CompletePackage,
        DEFAULT
    }

    private void Awake()
    {
        
    }

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        
    }

    private void UpdateInApStatus()
    {
    }

    /// <summary>
    /// Receives the player number from GiveItem and stores the index one lower: Player5 arrives as
    /// 5, so the keys become "Player14" and "Player24", and "Player14" is the key BuyItem case 5
    /// checks. It also marks "isPurchased" and sends an analytics event through FacebookManager.
    /// </summary>
    void UnlockCharacter(int index)
    {
        index--;
        PlayerPrefs.SetInt("Player1" + index.ToString(), 1);
        PlayerPrefs.SetInt("Player2" + index.ToString(), 1);
        PlayerPrefs.SetString("isPurchased", "true");
        FacebookManager.Instance.FBAnalyticsIAPPurchased("IAP", "IAP Purchased.");
    }
    /// <summary>
    /// Same shift for balls: Ball3 arrives as 3 and sets "Ball2", matching BuyItem case 13.
    /// </summary>
    void UnlockBall(int index)
    {
        index--;
        PlayerPrefs.SetInt("Ball" + index.ToString(), 1);
        PlayerPrefs.SetString("isPurchased", "true");
        FacebookManager.Instance.FBAnalyticsIAPPurchased("IAP", "IAP Purchased.");
    }

    /// <summary>
    /// Adds straight to the stored balance without CoinManager's animation; GiveItem saves and
    /// updates the text afterward.
    /// </summary>
    void AddCoins(int coins)
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + coins);
        FacebookManager.Instance.FBAnalyticsIAPPurchased("IAP", "IAP Purchased.");
    }

    public void BuyItem(int itemID)
    {
        // Each case number is the InAppID position plus one, e.g. 2 for Player2 and 26 for Crate,
        // and numbers outside 1 to 27 do nothing. Character and ball cases skip the request when
        // the key for the number minus one is already 1, and bundles skip it when their string
        // flag is "true".
        switch(itemID)
        {
            case 1:    //NOAds
			if(PlayerPrefs.GetString (SharedPreferences.removeAds) != "true")
			{ Purchaser.instance.BuyProductID(InAppID.NoAds.ToString()); }
            break;

			case 2:    //Player2
			temp = 1;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player2.ToString()); }
            break;

			case 3:    //Player3
			temp = 2;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player3.ToString()); }
			break;

			case 4:    //Player4
			temp = 3;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player4.ToString()); }
			break;

			case 5:    //Player5
			temp = 4;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player5.ToString()); }
			break;

			case 6:    //Player6
			temp = 5;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player6.ToString()); }
			break;

			case 7:    //Player7
			temp = 6;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player7.ToString()); }
			break;

			case 8:    //Player8
			temp = 7;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player8.ToString()); }
			break;

			case 9:    //Player9
			temp = 8;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player9.ToString()); }
			break;

			case 10:    //Player10
			temp = 9;
			if(PlayerPrefs.GetInt ("Player1" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Player10.ToString()); }
			break;

			case 11:    //AllPlayers
			if(PlayerPrefs.GetString (SharedPreferences.AllPlayers) != "true")
			{ Purchaser.instance.BuyProductID(InAppID.AllPlayers.ToString()); }
			break;

			case 12:    //Ball2
			temp = 1;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball2.ToString()); }
			break;

			case 13:    //Ball3
			temp = 2;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball3.ToString()); }
			break;

			case 14:    //Ball4
			temp = 3;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball4.ToString()); }
			break;

			case 15:    //Ball5
			temp = 4;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball5.ToString()); }
			break;

			case 16:    //Ball6
			temp = 5;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball6.ToString()); }
			break;

			case 17:    //Ball7
			temp = 6;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball7.ToString()); }
			break;

			case 18:    //Ball8
			temp = 7;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball8.ToString()); }
			break;

			case 19:    //Ball9
			temp = 8;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball9.ToString()); }
			break;

			case 20:    //Ball10
			temp = 9;
			if(PlayerPrefs.GetInt ("Ball" + temp.ToString ()) != 1)
			{ Purchaser.instance.BuyProductID(InAppID.Ball10.ToString()); }
			break;

			case 21:    //AllBalls
			if(PlayerPrefs.GetString (SharedPreferences.AllBalls) != "true")
			{ Purchaser.instance.BuyProductID(InAppID.AllBalls.ToString()); }
			break;

			// These coin packs have no ownership check and can be bought repeatedly; only the
			// crate is limited, by its "CratePurchased" flag.
			case 22:    //Glass
			Purchaser.instance.BuyProductID(InAppID.Glass.ToString());
			break;

			case 23:    //Bowl
			Purchaser.instance.BuyProductID(InAppID.Bowl.ToString());
			break;

			case 24:    //Platter
			Purchaser.instance.BuyProductID(InAppID.Platter.ToString());
			break;

			case 25:    //Basket
			Purchaser.instance.BuyProductID(InAppID.Basket.ToString());
			break;

			case 26:    //Crate
			if(PlayerPrefs.GetString ("CratePurchased") != "true")
			{ Purchaser.instance.BuyProductID(InAppID.Crate.ToString()); }
			break;

			case 27:    //CompletePackage
			if(PlayerPrefs.GetString (SharedPreferences.isFullVersion) != "true")
			{ Purchaser.instance.BuyProductID(InAppID.CompletePackage.ToString()); }
			break;


        }
    }

    /// <summary>
    /// Gives the item that Purchaser reports bought, then saves and refreshes the coins shown.
    /// </summary>
    public void GiveItem(string productId)
    {
        // Enum.Parse throws for a string that names no InAppID value, so only known product names
        // get past here.
        InAppID id = (InAppID)System.Enum.Parse(typeof(InAppID), productId);
        if (id >= InAppID.Player2 && id <= InAppID.Player10)
        {
            // The offset from Player2 plus 2 gives the player number, e.g. Player7 gives 7.
            UnlockCharacter(id - InAppID.Player2 + 2);
        }
        else if (id >= InAppID.Ball2 && id <= InAppID.Ball10)
        {
            UnlockBall(id - InAppID.Ball2 + 2);
        }
        // Runs after the range checks; character and ball values match no case here, and DEFAULT
        // matches nothing at all.
        switch (id)
        {
            case InAppID.Glass: AddCoins(25); break;
            case InAppID.Bowl: AddCoins(135); break;
            case InAppID.Platter: AddCoins(350); break;
            case InAppID.Basket: AddCoins(675); break;
            case InAppID.Crate:
            AddCoins(1575);
            PlayerPrefs.SetString("CratePurchased", "true");
            break;
            case InAppID.NoAds: PlayerPrefs.SetString(SharedPreferences.removeAds, "true"); break;
            case InAppID.AllPlayers: PlayerPrefs.SetString(SharedPreferences.AllPlayers, "true"); break;
            case InAppID.AllBalls: PlayerPrefs.SetString(SharedPreferences.AllBalls, "true"); break;
            case InAppID.CompletePackage: PlayerPrefs.SetString(SharedPreferences.isFullVersion, "true"); break;
        }
        // One save covers every flag and coin change written above, and refreshing CoinManager
        // shows the pack coins at once.
        PlayerPrefs.Save();
        CoinManager.instance.UpdateText();
    }

    /// <summary>
    /// Passes the restore request to Purchaser.
    /// </summary>
    public void RestoreTransaction()
    {
        Purchaser.instance.RestorePurchases();
    }
}
