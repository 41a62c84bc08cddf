/*
 * When EnableInternetMsg finds no network reachability, it waits 1.5 s, hides the child
 * "progressCircle" under the scene object "ProgressCircle" and shows the no-internet popup; any
 * reachable state does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CheckInternet : MonoBehaviour {

    public GameObject NoInternetPopup;

    void Awake()
    {
        
    }

    public void EnableInternetMsg()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            StartCoroutine(HideProgressCircle());
        }
    }
    IEnumerator HideProgressCircle()
    {
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("ProgressCircle").gameObject.transform.Find("progressCircle").gameObject.SetActive(false);
        NoInternetPopup.SetActive(true);
    }

    public void CloseNoInternetPopup()
    {
        NoInternetPopup.SetActive(false);
    }

    
}
