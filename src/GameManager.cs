/*
 * Runs the gameplay session. It activates the shark chosen in the store, counts plays and loads
 * ads at start, and handles pause, restart, the return to the menu and camera switching. When
 * health hits zero, reviveScreenPanel freezes the game and starts a realtime 5-second countdown.
 * If no rewarded video was loaded by the end, LoseScreen shows the lose panel and ads, plus the
 * rate-us panel from the third play on. rewardPlayer is the revive path: it restores health and
 * hunger on the object tagged Pick.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

using GameAnalyticsSDK;
public class GameManager : MonoBehaviour
{
    private static GameManager _instance = null;
    private bool isPause;
    public GameObject pausePanel;
    public GameObject cameraLock;

    public Text bonusObjective;

    public GameObject BlueSharkPlayer, HammerHeadPlayer;

    public GameObject[] ObjToOffAtStart;
	// Use this for initialization
	void Awake ()
	{
	    // Any other selectedShark value leaves both player objects as the scene set them.
	    if (GameStoreManager.selectedShark == "BlueShark")
	    {
	        BlueSharkPlayer.SetActive(true);
	        HammerHeadPlayer.SetActive(false);
	    }
	    else if( GameStoreManager.selectedShark == "HammerHead")
	    {
            HammerHeadPlayer.SetActive(true);
            BlueSharkPlayer.SetActive(false);
        }
	}



    private bool isWaiting;

    public GameObject ObjectivePanel;

    public static bool openSharkSelection = false;

    public GameObject rewardsVideoPanel;

    bool coRoutineRun, coRoutineRevive;

    public GameObject revivePanel;

    public GameObject losePanel;

    public Text reviveCounter;

    public CnControls.SimpleJoystick sjoy;

    /// <summary>
    /// Finds the scene's GameManager on first access and caches it; the result stays null if the
    /// scene has none.
    /// </summary>
    public static GameManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<GameManager>();
            }
            return _instance;
        }
    }


    // Use this for initialization
    void Start()
    {
        AudioListener.volume = 1;
        once = false;
        openSharkSelection = false;

        // Counted once per scene load, restarts included; LoseScreen reads this count to decide on
        // the rate-us panel.
        PlayerPrefs.SetInt("PlayedTimes",PlayerPrefs.GetInt("PlayedTimes")+1);
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, "World1", "Stage1", "LevelProgress", 1);

        AndroidStoreManager.GetInstance().LoadGamePlayAds();

        // Objects in ObjToOffAtStart are switched on 1.2 seconds after Start, so the controls
        // appear after a short delay.
        Invoke("controlsOn", 1.2f);

    }


    public void controlsOn()
    {
        for (int i = 0; i < ObjToOffAtStart.Length; i++)
        {
            ObjToOffAtStart[i].SetActive(true);
        }
    }

    public void completeMissionOk()
    {
        Time.timeScale = 1;
    }

    public void ShowMissionBtnPress()
    {
        Time.timeScale = 0;
    }


    public void Home()
    {
        openSharkSelection = false;
        AudioListener.volume = 1;
        Time.timeScale = 1;
        SceneManager.LoadScene("GameMenu");
    }

    public void rewardPlayer()
    {
        GameObject.FindGameObjectWithTag("Pick").GetComponent<HealthScript>().reviveHealth();
        GameObject.FindGameObjectWithTag("Pick").GetComponentInChildren<SharkEater>().refillHunger();

        losePanel.SetActive(false);
        revivePanel.SetActive(false);
    }

    public void ShowObjective()
    {
        // isWaiting stops repeated presses from stacking tweens until waiter finishes its 5-second
        // wait and slides the panel back down.
        if (isWaiting == false)
        {
            isWaiting = true;
            LeanTween.moveY(ObjectivePanel, 50, 1.5f);
            StartCoroutine(waiter(5));
        }
    }

    public void HideObjective()
    {
         LeanTween.moveY(ObjectivePanel, -49, 1.5f);
    }

    public void SharkSelectionPress()
    {
        openSharkSelection = true;
        SceneManager.LoadScene("GameMenu");
    }

    public void Restart()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Pause()
    {
        isPause = true;
        pausePanel.SetActive(true);
        Debug.Log("Paused"+AudioListener.volume);
        // Pause mutes all audio and freezes scaled time, and Resume restores both. Home and
        // Restart also set timeScale back to 1, so the next scene does not start frozen.
        AudioListener.volume = 0;
        Time.timeScale = 0;
    }


    public void Resume()
    {
        isPause = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        pausePanel.SetActive(false);
    }

    IEnumerator waiter(float wait)
    {
        yield return new WaitForSeconds(wait);
        HideObjective();
        isWaiting = false;
    }

    public void CameraLock_Unlock()
    {
        // Toggles which of the two camera scripts drives the camera, keeping exactly one of them
        // enabled.
        if (cameraLock.GetComponent<FollowTargetCamera>().enabled)
        {
            cameraLock.GetComponent<FollowTargetCamera>().enabled = false;
            cameraLock.GetComponent<EVP.VehicleCameraController>().enabled = true;
        }
        else
        {
            cameraLock.GetComponent<FollowTargetCamera>().enabled = true;
            cameraLock.GetComponent<EVP.VehicleCameraController>().enabled = false;
        }

    }

    bool once = false;
    public void reviveScreenPanel()
    {
        // once stays true until ReviveScreen finishes, so HealthScript can call this every physics
        // step without restarting the countdown.
        if (!once)
        {
            once = true;
            revivePanel.SetActive(true);
            StartCoroutine("ReviveScreen");
        }
    }


    int bonusFishCount = 10;
    IEnumerator ReviveScreen()
    {
        Time.timeScale = 0;
        coRoutineRevive = true;
        revivePanel.SetActive(true);
        reviveCounter.text = "5";
        // Realtime waits are needed because timeScale is 0 here, and a scaled WaitForSeconds would
        // not advance while the game is frozen.
        yield return new WaitForSecondsRealtime(1);
        reviveCounter.text = "4";
        yield return new WaitForSecondsRealtime(1);
        reviveCounter.text = "3";
        yield return new WaitForSecondsRealtime(1);
        reviveCounter.text = "2";
        yield return new WaitForSecondsRealtime(1);
        reviveCounter.text = "1";
        yield return new WaitForSecondsRealtime(1);
        reviveCounter.text = "0";
        yield return new WaitForSecondsRealtime(1);
        revivePanel.SetActive(false);

        // The lose screen is skipped if it is already showing. The flag is cleared afterward, so
        // the next death starts fresh.
        if (GameConstants.IS_REWARDED_VIDEO_LOADED == false && !losePanel.activeSelf)
        {
            //reward not watched
                StartCoroutine(LoseScreen(0));
        }
        GameConstants.IS_REWARDED_VIDEO_LOADED = false;
        coRoutineRevive = false;
        once = false;
        
    }

    public void NoThanksPressed()
    {
        // Stopping the coroutine by name skips its closing lines, so timeScale stays 0 and once
        // stays true.
        StopCoroutine("ReviveScreen");
    }

    #region ShowLoseMenu

    public GameObject rateUsPanel;

    public void rateusPress()
    {
        Application.OpenURL(GameConstants.RATE_US);
    }

    /// <summary>
    /// Shows the lose panel after time scaled seconds; ReviveScreen passes 0.
    /// </summary>
    IEnumerator LoseScreen(float time)
    {
        coRoutineRun = true;
        yield return new WaitForSeconds(time);
        losePanel.SetActive(true);

        AndroidStoreManager.GetInstance().ShowGamePlayAd();
        AndroidStoreManager.GetInstance().ShowBanner();


        // Shown once the count reaches 3, then reset so counting starts over.
        if (PlayerPrefs.GetInt("PlayedTimes") >= 3)
        {
            rateUsPanel.SetActive(true);
            PlayerPrefs.SetInt("PlayedTimes", 0);
        }

        // Keeps the game frozen behind the lose panel; Restart or Home set timeScale back to 1.
        Time.timeScale = 0;
        coRoutineRun = false;
    }

    #endregion

}
