/*
 * Loads the "MainMenu" scene in the background with activation held back, fills a bar over
 * loadingTime seconds, and allows the scene to activate once the bar is full.
 */
using UnityEngine.UI;
using UnityEngine;

public class LoadingScript : MonoBehaviour {

    public float loadingTime;
    public Image loadingBar;
    public Text percent;
    bool called;
    AsyncOperation asyncLoad;

    void Start()
    {
		called = false;
        loadingBar.fillAmount = 0;
       asyncLoad = Application.LoadLevelAsync("MainMenu");
       asyncLoad.allowSceneActivation = false;
    }
    void Update()
    {
        if (loadingBar.fillAmount <= 1)
        {
            loadingBar.fillAmount += (1 / loadingTime) * Time.deltaTime;
        }

		// Relies on fillAmount being clamped at 1, so with loadingTime 3 activation is allowed
		// after about 3 s; called keeps it to one time.
		if(loadingBar.fillAmount == 1 && !called)
		{
            asyncLoad.allowSceneActivation = true;
			called = true;
		}
        
		percent.text =  (loadingBar.fillAmount*100).ToString ("f0") + "%";
    }
}
