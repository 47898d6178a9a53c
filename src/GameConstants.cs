/*
 * Wraps PlayerPrefs keys for saved progress: coins, the HammerHead purchase, the tutorial flag,
 * per-run kill counts, mission targets, mission completion counts and mission reward coins.
 * _InitPrefs writes the defaults through initPrefs only while the init key reads 0, so the first
 * launch seeds the values and later launches keep them. Counters use a read-add-write on the same
 * key. In this class, only PlayedTutorial calls PlayerPrefs.Save; the other writes wait for a
 * later save or Unity's save on quit. Scene names, store links and the rewarded-video flag are
 * shared statics.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour
{

    /// <summary>
    /// Both statics hold the same scene name; MenuScript loads GAMEPLAY_SCENE.
    /// </summary>
    public static string GAMEPLAY_SCENE = "Underwater_Shark";
    public static string MENU_SCENE = "Underwater_Shark";
    public static string MORE_APPS = "market://search?q=pub:Sample+Game+Publisher";
    public static string RATE_US= "https://play.google.com/store/apps/details?id=com.example.sharkgame&hl=en";
    /// <summary>
    /// GameManager.ReviveScreen reads this after its countdown and then clears it; a false value at
    /// that point sends the player to the lose screen.
    /// </summary>
    public static bool IS_REWARDED_VIDEO_LOADED = false;


    
    /// <summary>
    /// Writes every default in one pass and overwrites any existing progress; _InitPrefs is the
    /// guarded entry point that calls this only on first run.
    /// </summary>
    public static void initPrefs()
    {

        PlayerPrefs.SetInt("PlayedTimes", 0);

        PlayerPrefs.SetInt("Coins", 250);

        PlayerPrefs.SetInt("HammerHead", 0);

        // Setting init to 1 is what stops _InitPrefs from running initPrefs again.
        PlayerPrefs.SetInt("init", 1);
        PlayerPrefs.SetInt("init2", 0);



        PlayerPrefs.SetInt("FishesEaten", 0);
        PlayerPrefs.SetInt("MinutesSurvived", 0);
        PlayerPrefs.SetInt("ScubaKilled", 0);
        PlayerPrefs.SetInt("TurtlesKilled", 0);
        PlayerPrefs.SetInt("BoatsDestroyed", 0);

        //increment values
        PlayerPrefs.SetInt("CanIncMin", 1);
        PlayerPrefs.SetInt("CanIncScuba", 300);
        PlayerPrefs.SetInt("CanIncTurtle", 1);
        PlayerPrefs.SetInt("CanIncFish", 1);
        PlayerPrefs.SetInt("CanIncBoat", 1);

        //total values
        PlayerPrefs.SetInt("TotalFishes", 5);
        // Starting mission targets, for example 5 fishes, 3 minutes and 1 scuba kill. The Set
        // methods below overwrite them with new targets.
        PlayerPrefs.SetInt("TotalMinutes", 3);
        PlayerPrefs.SetInt("TotalScuba", 1);
        PlayerPrefs.SetInt("TotalTurtles", 5);
        PlayerPrefs.SetInt("TotalBoats", 1);


        //tutorial
        PlayerPrefs.SetInt("isTutorialDone", 0);


        //missions done
        PlayerPrefs.SetInt("TotalFishesMissionsDone", 0);
        // Completion counters start at 0 and only grow through the Inc*Mission methods.
        PlayerPrefs.SetInt("TotalMinutesMissionsDone", 0);
        PlayerPrefs.SetInt("TotalScubaMissionsDone", 0);
        PlayerPrefs.SetInt("TotalTurtlesMissionsDone", 0);
        PlayerPrefs.SetInt("TotalBoatsMissionsDone", 0);


        // Reward amounts start at 100, or 250 for scuba. The *MissionCoins methods add to these
        // amounts rather than replace them.
        PlayerPrefs.SetInt("FishMissionCompleteCoins", 100);
        PlayerPrefs.SetInt("TurtleMissionCompleteCoins", 100);
        PlayerPrefs.SetInt("ScubaMissionCompleteCoins", 250);
        PlayerPrefs.SetInt("BoatMissionCompleteCoins", 100);
        PlayerPrefs.SetInt("MinutesMissionCompleteCoins", 100);

    }

    #region MISSION_COUNT
    //-----------------Missions---------------

    public static void IncFishMission()
    {
        // Read-add-write: a missing key reads as 0, so the first call stores 1, and each later
        // call adds exactly one, for example 2 becomes 3.
        PlayerPrefs.SetInt("TotalFishesMissionsDone", PlayerPrefs.GetInt("TotalFishesMissionsDone")+1);
    }

    public static int GetFishMissionDone()
    {
        return PlayerPrefs.GetInt("TotalFishesMissionsDone");
    }

    public static void IncTurtleMission()
    {
        PlayerPrefs.SetInt("TotalTurtlesMissionsDone", PlayerPrefs.GetInt("TotalTurtlesMissionsDone") + 1);
    }

    public static int GetTurtleMissionDone()
    {
        return PlayerPrefs.GetInt("TotalTurtlesMissionsDone");
    }


    public static void IncBoatMission()
    {
        PlayerPrefs.SetInt("TotalBoatsMissionsDone", PlayerPrefs.GetInt("TotalBoatsMissionsDone") + 1);
    }

    public static int GetBoatMissionDone()
    {
        return PlayerPrefs.GetInt("TotalBoatsMissionsDone");
    }

    public static void IncScubaMission()
    {
        PlayerPrefs.SetInt("TotalScubaMissionsDone", PlayerPrefs.GetInt("TotalScubaMissionsDone") + 1);
    }

    public static int GetScubaMissionDone()
    {
        return PlayerPrefs.GetInt("TotalScubaMissionsDone");
    }

    public static void IncMinMission()
    {
        PlayerPrefs.SetInt("TotalMinutesMissionsDone", PlayerPrefs.GetInt("TotalMinutesMissionsDone") + 1);
    }

    public static int GetMinMissionDone()
    {
        return PlayerPrefs.GetInt("TotalMinutesMissionsDone");
    }


    #endregion MISSION_COUNT



    #region TUTORIAL
    //-----------------Tutorial---------------
    public static bool isPlayedTutorial()
    {
        // Any value other than 1, including the 0 returned for a missing key, counts as not
        // played.
        if (PlayerPrefs.GetInt("isTutorialDone") == 1)
        {
            return true;
        }
        return false;
    }

    public static void PlayedTutorial()
    {
       PlayerPrefs.SetInt("isTutorialDone", 1);
        // Flushes to disk at once, so the tutorial flag is kept even if the app is killed before a
        // normal quit.
        PlayerPrefs.Save();
    }
    #endregion

    #region TOTAL
    //-------------------TOTAL------------------
    public static int GetTotalMinutes()
    {
        return PlayerPrefs.GetInt("TotalMinutes");
    }

    /// <summary>
    /// Overwrites the target outright, so callers pass the full new total, not a delta.
    /// </summary>
    public static void SetTotalMinutes(int value)
    {
        PlayerPrefs.SetInt("TotalMinutes", value);
    }

    public static int GetTotalTurtles()
    {
        return PlayerPrefs.GetInt("TotalTurtles");
    }

    public static void SetTotalTurtles(int value)
    {
        PlayerPrefs.SetInt("TotalTurtles", value);
    }



    public static int GetTotalFish()
    {
        return PlayerPrefs.GetInt("TotalFishes");
    }

    public static void SetTotalFish(int value)
    {
        PlayerPrefs.SetInt("TotalFishes", value);
    }


    public static int GetTotalScuba()
    {
        return PlayerPrefs.GetInt("TotalScuba");
    }

    public static void SetTotalScuba(int value)
    {
        PlayerPrefs.SetInt("TotalScuba", value);
    }

    public static int GetTotalBoat()
    {
        return PlayerPrefs.GetInt("TotalBoats");
    }

    public static void SetTotalBoat(int value)
    {
        PlayerPrefs.SetInt("TotalBoats", value);
    }
    #endregion TOTAL

    #region STATS
    //-----------------Gameplay------------------
    public static int getFishesEaten()
    {
        return PlayerPrefs.GetInt("FishesEaten");
    }

    /// <summary>
    /// Stores val in place of the old count, so callers pass the running total: passing 4 after 3
    /// leaves 4, not 7.
    /// </summary>
    public static void IncrementFishesEaten(int val)
    {
        PlayerPrefs.SetInt("FishesEaten", val);
    }

    public static void ResetFishesEaten()
    {
        PlayerPrefs.SetInt("FishesEaten",0);
    }


    public static int getScubaEaten()
    {
        return PlayerPrefs.GetInt("ScubaKilled");
    }

    public static void IncrementScubaEaten(int val)
    {
        // Same replace-not-add rule as IncrementFishesEaten.
        PlayerPrefs.SetInt("ScubaKilled", val);
    }


    public static void ResetScubaEaten()
    {
        PlayerPrefs.SetInt("ScubaKilled", 0);
    }




    public static int getEatenBoats()
    {
        return PlayerPrefs.GetInt("BoatsDestroyed");
    }

    public static void IncrementBoatsEaten(int val)
    {
        PlayerPrefs.SetInt("BoatsDestroyed", val);
    }


    public static void ResetBoatsEaten()
    {
        PlayerPrefs.SetInt("BoatsDestroyed", 0);
    }


    public static int getMinutesSurvived()
    {
        return PlayerPrefs.GetInt("MinutesSurvived");
    }

    public static void IncrementMinutesSurvived(int val)
    {
        PlayerPrefs.SetInt("MinutesSurvived", val);
    }


    public static void ResetMinutesSurvived()
    {
        PlayerPrefs.SetInt("MinutesSurvived", 0);
    }


    public static int getTurtlesEaten()
    {
        return PlayerPrefs.GetInt("TurtlesKilled");
    }

    public static void IncrementTurtlesEaten(int val)
    {
        PlayerPrefs.SetInt("TurtlesKilled", val);
    }


    public static void ResetTurtlesEaten()
    {
        PlayerPrefs.SetInt("TurtlesKilled", 0);
    }

    #endregion STATS


   
    public static void FishMissionCoins(int value)
    {
        // Adds value to the stored reward, so a negative value lowers it; with the default 100,
        // passing 50 leaves 150.
        PlayerPrefs.SetInt("FishMissionCompleteCoins", PlayerPrefs.GetInt("FishMissionCompleteCoins") + value);
    }

    public static void TurtleMissionCoins(int value)
    {
        PlayerPrefs.SetInt("TurtleMissionCompleteCoins", PlayerPrefs.GetInt("TurtleMissionCompleteCoins") + value);
    }

    public static void ScubaMissionCoins(int value)
    {
        PlayerPrefs.SetInt("ScubaMissionCompleteCoins", PlayerPrefs.GetInt("ScubaMissionCompleteCoins") + value);
    }

    public static void BoatMissionCoins(int value)
    {
        PlayerPrefs.SetInt("BoatMissionCompleteCoins", PlayerPrefs.GetInt("BoatMissionCompleteCoins") + value);
    }

    public static void MinutesMissionCoins(int value)
    {
        PlayerPrefs.SetInt("MinutesMissionCompleteCoins", PlayerPrefs.GetInt("MinutesMissionCompleteCoins") + value);
    }

   

    public static int GetTotalFishMissionCoins()
    {
        return PlayerPrefs.GetInt("FishMissionCompleteCoins");
    }

    public static int GetTotalTurtleMissionCoins()
    {
        return PlayerPrefs.GetInt("TurtleMissionCompleteCoins");
    }

    public static int GetTotalBoatMissionCoins()
    {
        return PlayerPrefs.GetInt("BoatMissionCompleteCoins");
    }

    public static int GetTotalMinutesMissionCoins()
    {
        return PlayerPrefs.GetInt("MinutesMissionCompleteCoins");
    }

    public static int GetTotalScubaMissionCoins()
    {
        return PlayerPrefs.GetInt("ScubaMissionCompleteCoins");
    }



  
    //----------------Money------------------------
    public static void addCoins(int value)
    {
        // Spend by passing a negative value: BuyShark passes minus the price, so 250 coins less a
        // price of 200 leaves 50. No lower bound is applied here, so callers check hasEnoughMoney
        // first.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + value);
    }

    public static void _InitPrefs()
    {
        // A fresh install reads init as 0 and runs initPrefs once; after that init is 1.
        if (PlayerPrefs.GetInt("init")==0)
        {
            initPrefs();
        }
    }


    public static bool isHammerSharkBought()
    {
        // Only the exact value 1 counts as bought.
        if (PlayerPrefs.GetInt("HammerHead") == 1)
        {
            return true;
        }
        return false;
    }

    public static void buyHammerHead()
    {
        PlayerPrefs.SetInt("HammerHead", 1);
    }

   //---------------------currency--------------

    public static int getMoney()
    {
        return PlayerPrefs.GetInt("Coins");
    }

    public static bool hasEnoughMoney(int value)
    {
        // The check is inclusive, so 250 coins against a price of 250 returns true.
        if (PlayerPrefs.GetInt("Coins") >= value)
        {
            return true;
        }
        return false;
    }
    
    //----------------------------------
    // Use this for initialization
    void Start ()
	{
      
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
