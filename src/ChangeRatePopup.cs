/*
 * Picks the background each time the popup is enabled: NormalBg when the "NormalPopup" preference
 * is the string "true", otherwise CharBg, including when the key is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeRatePopup : MonoBehaviour {
    public Sprite NormalBg;
    public Sprite CharBg;

    void OnEnable()
    {
        if(PlayerPrefs.GetString("NormalPopup") == "true")
        {
            this.GetComponent<Image>().sprite = NormalBg;
        }
        else
        {
            this.GetComponent<Image>().sprite = CharBg;
        }        
    }

    void Update()
    {
       
    }
}
