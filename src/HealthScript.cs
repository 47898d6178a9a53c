/*
 * Tracks the player's health as the fill of the Hslider image, lowering it on hits and triggering
 * the blood effect. At zero health, each physics step asks GameManager for the revive screen until
 * the lose panel is showing. After that it turns off flight control, hands the body to physics,
 * and once per death shows an ad and reports a progression event.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using HutongGames.PlayMaker;

using GameAnalyticsSDK;
public class HealthScript : MonoBehaviour
{

    public GameObject Hslider;

    public GameObject lose;

    public Text TotalCoins;
    public EconomyManager EcoManger;

    public GameManager Gmanager;

    public BloodRainCameraController bloodRain = new BloodRainCameraController();

    public static bool isDead = false;
	// Use this for initialization
	void Start ()
	{
        isDead = false;
	    Gmanager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();
	}


    public void getHit(float value)
    {
        

        // Unity's Image clamps fillAmount to 0..1, so a large hit lands exactly on 0, which the
        // exact comparisons in FixedUpdate rely on.
        Hslider.GetComponent<Image>().fillAmount -= value;
        bloodRain.Attack(90);
    }

    
    public void reviveHealth()
    {
        lose.SetActive(false);
        isDead = false;
        Hslider.GetComponent<Image>().fillAmount = 1;
    }

    void FixedUpdate()
    {
        if(Hslider.GetComponent<Image>().fillAmount == 0 && lose.activeSelf)
        {
            TotalCoins.text = string.Empty + EcoManger.getTotalCoinsCount();
            GetComponent<HelicopterController>().enabled = false;
            GetComponent<Rigidbody>().isKinematic = false;
            // The ad and analytics go once a death; reviveHealth clears isDead.
            if (isDead) return;
            isDead = true;

            AndroidStoreManager.GetInstance().ShowGamePlayAd();
            // TotalCoins.text was just set from an integer, so int.Parse receives a number.
            GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "World1", "Stage1", "LevelProgress", int.Parse(TotalCoins.text));
        }
        else if (Hslider.GetComponent<Image>().fillAmount ==0)
        {
            Gmanager.reviveScreenPanel();
        }
      
    }

    public void GameOver()
    {

        lose.SetActive(true);
    }
}
