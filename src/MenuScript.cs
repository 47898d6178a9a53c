/*
 * Sets up the main menu. It restores audio and time scale, loads menu ads, opens the shark panel
 * when gameplay asked for it through GameManager.openSharkSelection, and shows the first-time
 * panel until the tutorial is marked done. Scenes load either directly or asynchronously, and
 * Update copies the async progress into the loading bar.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;

public class MenuScript : MonoBehaviour
{

    public GameObject loadingPanel;
    AsyncOperation async = null;
    public Slider loadingBar;

    public GameObject sharkPanel;

    public GameObject FirstTime;

	// Use this for initialization
	void Start ()
	{
        // Resets values that a paused or lost game may have left at 0.
        AudioListener.volume = 1;
        Time.timeScale = 1;

        AndroidStoreManager.GetInstance().LoadMainMenuAds();

	    if (GameManager.openSharkSelection)
	    {
	        sharkPanel.SetActive(true);
	    }
	    else
	    {
	        sharkPanel.SetActive(false);
	    }

        if(GameConstants.isPlayedTutorial() == false)
        {
            Debug.Log("NotPlayed");
            FirstTime.SetActive(true);
        }
        else
        {
            FirstTime.SetActive(false);
        }
	}

    public void MoreApps()
    {
        Application.OpenURL(GameConstants.MORE_APPS);
    }

    public void RemoveAdsPress()
    {
        
        IAPPlugin.BuyProduct("com.example.removeads");
    }

    public void RestorePress()
    {
        IAPPlugin.RestorePurchases();
    }

    public void sharkstore()
    {
        AndroidStoreManager.GetInstance().ShowMainMenuAd();
    }
    public void directGamePlay()
    {
        loadingPanel.SetActive(true);
        SceneManager.LoadScene(GameConstants.GAMEPLAY_SCENE);//direct scene loading
    }

    public void LoadTheLevel()
    {
        loadingPanel.SetActive(true);
        async = SceneManager.LoadSceneAsync(GameConstants.GAMEPLAY_SCENE);//completions of sceneload

    }
	
	// Update is called once per frame
	void Update () {
	    if(async!=null && !async.isDone)
        {
            // The bar follows progress until isDone; after that, Update stops writing to it.
            loadingBar.value = async.progress;
        }
    }
}
