/*
 * Drives a set of five repeating missions: eat fish, eat turtles, destroy boats, eat scuba divers,
 * and survive a number of seconds. Each mission keeps its progress in static counters, its
 * persisted state in PlayerPrefs keys such as "CanIncFish", and its target, done-count and reward
 * in GameConstants. Awake loads counts and seeds first-run targets, and Start arms Checker to run
 * once a second. Checker refreshes every mission's text, slider and collect button, freezes a
 * reached count in its key, and shows a popup that pauses time. A collect button pays the reward,
 * advances that mission's level with a larger target and reward, and re-arms counting.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GameAnalyticsSDK;

/// <summary>
/// Each mission kind repeats the same steps with its own fields, keys and GameConstants calls, so a
/// change to one kind usually has to be made to all five.
/// </summary>
public class MissionsManager : MonoBehaviour {

	public GameObject losePanel;

	public Text bonusObjective;

	/// <summary>
	/// Static counters, so they are shared by every instance and keep their values across scene
	/// loads; the checks below overwrite them from GameConstants or PlayerPrefs on each tick.
	/// </summary>
	public static int FishEaten = 0;
	public static int TurtleEaten = 0;
	public static int BoatsDestroyed = 0;
	public static int ScubaEaten = 0;
	public static int SecondsSurvived = 0;


	[Space(5)]
	[Header("For n/n Text")]
	public Text fishesEatenTxt;
	public Text turtlesEatenTxt;
	public Text boatsEatenTxt;
	public Text scubaEatenTxt;
	public Text minutesPlayedTxt;

    [Space(5)]
	[Header("For Mission Descriptions")]
	public Text fishesMissionTxt;
	public Text turtlesMissionTxt;
	public Text boatsMissionTxt;
	public Text scubaMissionTxt;
	public Text minutesMissionTxt;

	[Space(5)]
	[Header("For Sliders of Mission")]
    public Image sliderFishesEaten;
	public Image sliderTurtlesEaten;
	public Image sliderBoatsEaten;
	public Image sliderScubaEaten;
	public Image sliderMinutesSurvived;

	[Space(5)]
	[Header("For Collect Button")]
	public GameObject CollectButtonFish;
	public GameObject CollectButtonScuba;
	public GameObject CollectButtonTurtle;
	public GameObject CollectButtonBoats;
	public GameObject CollectButtonMinutes;

	[Space(5)]
	[Header("For Total Coins On Mission Complete")]
	public Text CollectButtonFishTxt;
	public Text CollectButtonScubaTxt;
	public Text CollectButtonTurtleTxt;
	public Text CollectButtonBoatsTxt;
	public Text CollectButtonMinutesTxt;

	[Space(5)]
	[Header("Clear Prefs")]
	public bool reSetValues=false;

	public Text MissionCompleteText;
	public GameObject MissionCompletePanel;

	/// <summary>
	/// Set to true only while a mission-complete popup coroutine is running, then cleared after its
	/// wait.
	/// </summary>
	bool isFishMissionComplete;
	bool isTurtleMissionComplete;
	bool isScubaMissionComplete;
	bool isBoatMissionComplete;
	bool isMinMissionComplete;

	/// <summary>
	/// Guards against starting a mission's popup more than once; the check methods set them from
	/// whether the mission's key still holds its counting marker.
	/// </summary>
	bool isMinPlayed = false; 
	bool isFishPlayed = false;
	bool isScubaPlayed=false;
	bool isTurtlePlayed = false;
	bool isBoatPlayed = false;

	[Header("Base Values (Quntity)")]
	public int onFishMissionCompleteInc = 5;
	public int onTurtleMissionCompleteInc = 5;
	public int onScubaMissionCompleteInc = 1;
	public int onBoatMissionCompleteInc = 3;
	public int onMinutesMissionCompleteInc = 30;

	[Space(5)]
	[Header("Multiplier Values (Quntity)")]
	public int onFishMissionMulti = 5;
	public int onTurtleMissionMulti = 5;
	public int onScubaMissionMulti = 2;
	public int onBoatMissionMulti = 2;
	public int onMinutesMissionMulti = 15;

	[Header("Base Values (Coin Value)")]
	public int onFishMissionCompleteCoin = 100;
	public int onTurtleMissionCompleteCoin = 50;
	public int onScubaMissionCompleteCoin = 100;
	public int onBoatMissionCompleteCoin = 10;
	public int onMinutesMissionCompleteCoin = 100;

	[Space(5)]
	[Header("Multiplier Values (Coin Value)")]
	public int onFishMissionMultiCoin = 25;
	public int onTurtleMissionMultiCoin = 15;
	public int onScubaMissionMultiCoin = 100;
	public int onBoatMissionMultiCoin = 30;
	public int onMinutesMissionMultiCoin = 2;

	/// <summary>
	/// Starting values only; every check and collect recomputes them from the done-count before
	/// they are shown.
	/// </summary>
	int initCoinsForFishMission = 100;
	int initCoinsForTurtleMission = 100;
	int initCoinsForScubaMission = 250;
	int initCoinsForBoatsMission = 100;
	int initCoinsForMinutesMission = 100;

	/// <summary>
	/// Runs after Awake, so the persisted targets already exist when the first check fires.
	/// </summary>
	void Start()
	{
		// The key holds 1 while the timer mission counts; any other value is the seconds frozen
		// when the target was reached, which is restored and treated as an already shown popup.
		if (PlayerPrefs.GetInt ("CanIncMin") == 1) {
			SecondsSurvived = 0;
			isMinPlayed = false;
			isMinMissionComplete = false;
		} else {
			SecondsSurvived = PlayerPrefs.GetInt ("CanIncMin");
			isMinPlayed = true;
			isMinMissionComplete = false;
		}


		// First check runs after one second, then once a second, so the UI can lag progress by up
		// to a second.
		InvokeRepeating ("Checker", 1f, 1f);
	}

	/// <summary>
	/// Must run before Start and before any check, because the checks read the targets written
	/// here.
	/// </summary>
	void Awake()
	{
		// Inspector toggle; while set, every launch re-initialises prefs and advances every
		// mission once more through setStartingValues.
		if (reSetValues) {
			GameConstants.initPrefs ();
			setStartingValues ();
		}


		GameConstants._InitPrefs ();
		// First-run flag, so starting targets are seeded once and not bumped again on later
		// launches.
		if (PlayerPrefs.GetInt ("init2") == 0) {
			setStartingValues ();//to set starting values in PlayerPrefs
			PlayerPrefs.SetInt ("init2", 1);
		}

		// The seconds counter is not loaded here; Start and the timer handle it.
		FishEaten = GameConstants.getFishesEaten ();
		TurtleEaten = GameConstants.getTurtlesEaten ();
		ScubaEaten = GameConstants.getScubaEaten ();
		BoatsDestroyed = GameConstants.getEatenBoats ();
	}

	/// <summary>
	/// For each mission this increments the done-count first and then derives reward and target
	/// from it, so the formulas see (done − 1) = 0 after a first call from zero and yield the base
	/// values, e.g. fish 100 coins and 5 fish. It writes the targets to GameConstants but only
	/// shows the rewards on the buttons.
	/// </summary>
	public void setStartingValues()
	{
		//for Fish
		GameConstants.IncFishMission ();
		// Example for fish with done 1: (1 − 1) × 25 + 100 = 100 coins.
		initCoinsForFishMission = (GameConstants.GetFishMissionDone () -1) * onFishMissionMultiCoin + onFishMissionCompleteCoin;
		// Example for fish with done 1: 5 × 0 + 5 = 5 fish to eat.
		GameConstants.SetTotalFish (onFishMissionMulti * (GameConstants.GetFishMissionDone () - 1) + onFishMissionCompleteInc);
		CollectButtonFishTxt.text = "" + initCoinsForFishMission;
		Debug.Log ("***************Fish***************");
		Debug.Log ("Fish init"+ initCoinsForFishMission);
		Debug.Log ("Total Fish"+ GameConstants.GetTotalFish ());
		Debug.Log ("******************************");

		//for Turtle
		GameConstants.IncTurtleMission ();
		initCoinsForTurtleMission = (GameConstants.GetTurtleMissionDone () -1) * onTurtleMissionMultiCoin + onTurtleMissionCompleteCoin;
		GameConstants.SetTotalTurtles (onTurtleMissionMulti * (GameConstants.GetTurtleMissionDone () - 1) + onTurtleMissionCompleteInc );
		CollectButtonTurtleTxt.text = "" + initCoinsForTurtleMission;
		Debug.Log ("***************Turtle***************");
		Debug.Log ("Turtle init"+ initCoinsForTurtleMission);
		Debug.Log ("Total Fish"+ GameConstants.GetTotalTurtles ());
		Debug.Log ("******************************");

		//for Boats
		GameConstants.IncBoatMission ();
		initCoinsForBoatsMission = (GameConstants.GetBoatMissionDone () -1) * onBoatMissionMultiCoin + onBoatMissionCompleteCoin;
		GameConstants.SetTotalBoat (onBoatMissionMulti * (GameConstants.GetBoatMissionDone () - 1) + onBoatMissionCompleteInc);
		CollectButtonBoatsTxt.text = "" + initCoinsForBoatsMission;
		Debug.Log ("***************Boat***************");
		Debug.Log ("Boat init"+ initCoinsForBoatsMission);
		Debug.Log ("Total Boat"+ GameConstants.GetTotalBoat ());
		Debug.Log ("******************************");

		//for Scuba
		GameConstants.IncScubaMission ();
		initCoinsForScubaMission = (GameConstants.GetScubaMissionDone () -1) * onScubaMissionMultiCoin + onScubaMissionCompleteCoin;
		GameConstants.SetTotalScuba (onScubaMissionMulti * (GameConstants.GetScubaMissionDone () - 1) + onScubaMissionCompleteInc);
		CollectButtonScubaTxt.text = "" + initCoinsForScubaMission;
		Debug.Log ("***************Scuba***************");
		Debug.Log ("Scuba init"+ initCoinsForScubaMission);
		Debug.Log ("Total Scuba"+ GameConstants.GetTotalScuba ());
		Debug.Log ("******************************");

		//for Minutes
		GameConstants.IncMinMission ();
		initCoinsForMinutesMission = (GameConstants.GetMinMissionDone () -1) * onMinutesMissionMultiCoin + onMinutesMissionCompleteCoin;
		GameConstants.SetTotalMinutes (onMinutesMissionMulti * (GameConstants.GetMinMissionDone () - 1) + onMinutesMissionCompleteInc);
		CollectButtonMinutesTxt.text = "" + initCoinsForMinutesMission;
		Debug.Log ("***************Min***************");
		Debug.Log ("Min init"+ initCoinsForMinutesMission);
		Debug.Log ("Total Min"+ GameConstants.GetTotalMinutes ());
		Debug.Log ("******************************");
	}



	/// <summary>
	/// Called once a second by Checker. The "CanIncFish" key decides the mode: 1 means the count is
	/// still growing, any other value is the count frozen when the target was reached.
	/// </summary>
	public void CheckForFishMissions()
	{
		// Counting mode: the current static count is handed to GameConstants and the stored total
		// read back, so the static field always mirrors the stored value.
		if (PlayerPrefs.GetInt ("CanIncFish")==1) {
			GameConstants.IncrementFishesEaten (FishEaten);

			FishEaten = GameConstants.getFishesEaten ();




			isFishPlayed = false;
			isFishMissionComplete = false;
		} else {
			// Frozen mode: the count comes from the key and the popup is marked as played, so it
			// is not shown again after a restart.
			isFishPlayed = true;
			isFishMissionComplete = false;
			FishEaten = PlayerPrefs.GetInt ("CanIncFish");



		}


		// Below target the collect button stays disabled, e.g. 3 of 5 shows "3/5" and a 0.6 fill.
		if (FishEaten < GameConstants.GetTotalFish ()) {
			fishesMissionTxt.text = "Eat " + GameConstants.GetTotalFish () + " Fishes";
			sliderFishesEaten.fillAmount = (float)FishEaten / (float)GameConstants.GetTotalFish ();
			fishesEatenTxt.text = FishEaten + "/" + GameConstants.GetTotalFish ();
			CollectButtonFish.GetComponent<Button> ().interactable = false;
		} else  if (FishEaten >= GameConstants.GetTotalFish ()){
			fishesMissionTxt.text = "Eat " + GameConstants.GetTotalFish () + " Fishes";
			// Fill is computed before the clamp, so the ratio can go above 1 when the count
			// overshoots.
			sliderFishesEaten.fillAmount = (float)FishEaten / (float)GameConstants.GetTotalFish ();
			// The count shown is clamped to the target, e.g. 7 eaten against 5 shows "5/5".
			if (FishEaten > GameConstants.GetTotalFish ()) {
				FishEaten = GameConstants.GetTotalFish ();
			}
			fishesEatenTxt.text = FishEaten + "/" + GameConstants.GetTotalFish ();
			CollectButtonFish.GetComponent<Button>().interactable = true;

			// Writing the clamped count switches this key out of counting mode, so from the next
			// tick the count is frozen until CollectFishMission writes 1 again.
			PlayerPrefs.SetInt ("CanIncFish", FishEaten);


			// Only on the tick that first reaches the target; fishMissionComplete sets
			// isFishPlayed so later ticks do not restart the popup.
			if (!isFishPlayed) {
				StartCoroutine (fishMissionComplete (fishesMissionTxt.text));
			}
		}

		//for Fish
		initCoinsForFishMission = (GameConstants.GetFishMissionDone () -1) * onFishMissionMultiCoin + onFishMissionCompleteCoin;
		// The reward label is refreshed each tick from the current done-count, with the same
		// formula CollectFishMission uses.
		CollectButtonFishTxt.text = "" + initCoinsForFishMission;
	}
	/// <summary>
	/// Same flow as the fish check, keyed on "CanIncTurtle".
	/// </summary>
	public void CheckForTurtlesMissions()
	{
		if (PlayerPrefs.GetInt ("CanIncTurtle")==1) {
			GameConstants.IncrementTurtlesEaten (TurtleEaten);

			TurtleEaten = GameConstants.getTurtlesEaten ();
			isTurtlePlayed = false;
		} else {
			TurtleEaten = PlayerPrefs.GetInt ("CanIncTurtle");
			isTurtlePlayed = true;
		}



		if (TurtleEaten < GameConstants.GetTotalTurtles ()) {
			turtlesMissionTxt.text = "Eat " + GameConstants.GetTotalTurtles () + " Turtles";
			sliderTurtlesEaten.fillAmount = (float)TurtleEaten / (float)GameConstants.GetTotalTurtles ();
			turtlesEatenTxt.text = TurtleEaten + "/" + GameConstants.GetTotalTurtles ();
			CollectButtonTurtle.GetComponent<Button> ().interactable = false;

		} else if(TurtleEaten >= GameConstants.GetTotalTurtles ()){
			// Unlike the fish check, the key is written before the clamp, so it stores the full
			// count, e.g. 8 of 5 stores 8 while the label shows "5/5".
			PlayerPrefs.SetInt ("CanIncTurtle", TurtleEaten);
			turtlesMissionTxt.text = "Eat " + GameConstants.GetTotalTurtles () + " Turtles";
			sliderTurtlesEaten.fillAmount = (float)TurtleEaten / (float)GameConstants.GetTotalTurtles ();
			if (TurtleEaten > GameConstants.GetTotalTurtles ()) {
				TurtleEaten = GameConstants.GetTotalTurtles ();
			}
			turtlesEatenTxt.text = TurtleEaten + "/" + GameConstants.GetTotalTurtles ();
			CollectButtonTurtle.GetComponent<Button>().interactable = true;


			if (!isTurtlePlayed) {
				StartCoroutine (turtleMissionComplete (turtlesMissionTxt.text));
			}
		}

		//for Turtle
		initCoinsForTurtleMission = (GameConstants.GetTurtleMissionDone () -1) * onTurtleMissionMultiCoin + onTurtleMissionCompleteCoin;
		CollectButtonTurtleTxt.text = "" + initCoinsForTurtleMission;
	}
	/// <summary>
	/// Same flow as the fish check, keyed on "CanIncBoat"; the key is written after the clamp.
	/// </summary>
	public void CheckForBoatsMissions()
	{
		if (PlayerPrefs.GetInt ("CanIncBoat")==1) {
			GameConstants.IncrementBoatsEaten (BoatsDestroyed);

			BoatsDestroyed = GameConstants.getEatenBoats ();
			isBoatPlayed = false;
		} else {
			BoatsDestroyed=PlayerPrefs.GetInt ("CanIncBoat");
			isBoatPlayed = true;
		}


		if (BoatsDestroyed < GameConstants.GetTotalBoat ()) {
			boatsMissionTxt.text = "Destroy " + GameConstants.GetTotalBoat () + " Fishing Boats";
			sliderBoatsEaten.fillAmount = (float)BoatsDestroyed / (float)GameConstants.GetTotalBoat ();
			boatsEatenTxt.text = BoatsDestroyed + "/" + GameConstants.GetTotalBoat ();
			CollectButtonBoats.GetComponent<Button> ().interactable = false;
		} else if (BoatsDestroyed >= GameConstants.GetTotalBoat ()) {
			boatsMissionTxt.text = "Destroy " + GameConstants.GetTotalBoat () + " Fishing Boats";
			sliderBoatsEaten.fillAmount = (float)BoatsDestroyed / (float)GameConstants.GetTotalBoat ();
			if (BoatsDestroyed > GameConstants.GetTotalBoat ()) {
				BoatsDestroyed = GameConstants.GetTotalBoat ();
			}
			boatsEatenTxt.text = BoatsDestroyed + "/" + GameConstants.GetTotalBoat ();
			CollectButtonBoats.GetComponent<Button> ().interactable = true;
			PlayerPrefs.SetInt ("CanIncBoat", BoatsDestroyed);
			if (!isBoatPlayed) {
				StartCoroutine (boatMissionComplete (boatsMissionTxt.text));
			}
		}

		//for Boat
		initCoinsForBoatsMission = (GameConstants.GetBoatMissionDone () -1) * onBoatMissionMultiCoin + onBoatMissionCompleteCoin;
		CollectButtonBoatsTxt.text = "" + initCoinsForBoatsMission;
	}
	/// <summary>
	/// Same flow as the fish check, keyed on "CanIncScuba", but with 300 as the counting marker
	/// instead of 1, matching what CollectScubaMission writes.
	/// </summary>
	public void CheckForScubaMissions()
	{
		if (PlayerPrefs.GetInt ("CanIncScuba") == 300) {
			GameConstants.IncrementScubaEaten (ScubaEaten);

			ScubaEaten = GameConstants.getScubaEaten ();
			isScubaPlayed = false;
		} else {
			ScubaEaten = PlayerPrefs.GetInt ("CanIncScuba");
			isScubaPlayed = true;
		}


		if (ScubaEaten < GameConstants.GetTotalScuba ()) {
			scubaMissionTxt.text = "Eat " + GameConstants.GetTotalScuba () + " Scuba Divers";
			sliderScubaEaten.fillAmount = (float)ScubaEaten / (float)GameConstants.GetTotalScuba ();
			scubaEatenTxt.text = ScubaEaten + "/" + GameConstants.GetTotalScuba ();
			CollectButtonScuba.GetComponent<Button> ().interactable = false;
		} else if(ScubaEaten >= GameConstants.GetTotalScuba ()){
			scubaMissionTxt.text = "Eat " + GameConstants.GetTotalScuba () + " Scuba Divers";
			sliderScubaEaten.fillAmount = (float)ScubaEaten / (float)GameConstants.GetTotalScuba ();
			if (ScubaEaten > GameConstants.GetTotalScuba ()) {
				ScubaEaten = GameConstants.GetTotalScuba ();
			}
			scubaEatenTxt.text = ScubaEaten + "/" + GameConstants.GetTotalScuba ();
			CollectButtonScuba.GetComponent<Button> ().interactable = true;
			// Saved to disk at once, unlike the other checks, which leave saving to PlayerPrefs'
			// own timing or a collect.
			PlayerPrefs.SetInt ("CanIncScuba", ScubaEaten);
			PlayerPrefs.Save ();
			if (!isScubaPlayed) {
				// Set here because scubaMissionComplete does not set it itself; without it the
				// popup would restart on the same tick's re-entry paths.
				isScubaPlayed = true;
				StartCoroutine (scubaMissionComplete (scubaMissionTxt.text));
			}
		}

		//for Scuba
		initCoinsForScubaMission = (GameConstants.GetScubaMissionDone () -1) * onScubaMissionMultiCoin + onScubaMissionCompleteCoin;
		CollectButtonScubaTxt.text = "" + initCoinsForScubaMission;
	}
	/// <summary>
	/// Unlike the other checks, this one always passes the seconds to GameConstants; the count
	/// itself comes from UpdateTimerUI, which writes SecondsSurvived only while "CanIncMin" is 1.
	/// </summary>
	public void CheckForMinutesMissions()
	{

		GameConstants.IncrementMinutesSurvived (SecondsSurvived);

		SecondsSurvived=GameConstants.getMinutesSurvived();

		// Example at done 2: target 15 × 1 + 30 = 45 seconds, so 30 seconds survived shows "30/45"
		// and a 0.67 fill.
		if (SecondsSurvived < GameConstants.GetTotalMinutes ()) {
			minutesMissionTxt.text = "Survive For " + GameConstants.GetTotalMinutes () + " Seconds";
			sliderMinutesSurvived.fillAmount = (float)SecondsSurvived / (float)GameConstants.GetTotalMinutes ();
			minutesPlayedTxt.text = SecondsSurvived + "/" + GameConstants.GetTotalMinutes ();
			CollectButtonMinutes.GetComponent<Button> ().interactable = false;
		} else if (SecondsSurvived >= GameConstants.GetTotalMinutes ()){
			// Stores the unclamped seconds, which Start restores as the frozen value after a
			// restart.
			PlayerPrefs.SetInt ("CanIncMin",SecondsSurvived);
			minutesMissionTxt.text = "Survive For " + GameConstants.GetTotalMinutes () + " Seconds";
			sliderMinutesSurvived.fillAmount = (float)SecondsSurvived / (float)GameConstants.GetTotalMinutes ();
			if (SecondsSurvived > GameConstants.GetTotalMinutes ()) {
				SecondsSurvived = GameConstants.GetTotalMinutes ();
			}
			minutesPlayedTxt.text = SecondsSurvived + "/" + GameConstants.GetTotalMinutes ();
			CollectButtonMinutes.GetComponent<Button> ().interactable = true;

			// Relies on isMinPlayed, which Start and CollectMinutesMission reset; it is not
			// recomputed here from the key.
			if (!isMinPlayed) {
				StartCoroutine (minuteMissionComplete (minutesMissionTxt.text));
			}
		}
		//for Min
		initCoinsForMinutesMission = (GameConstants.GetMinMissionDone () -1) * onMinutesMissionMultiCoin + onMinutesMissionCompleteCoin;
		CollectButtonMinutesTxt.text = "" + initCoinsForMinutesMission;


	}
	/// <summary>
	/// Shows the popup for the timer mission. Time is paused before the panel appears, and the
	/// popup is marked as played first so the next tick does not start another.
	/// </summary>
	IEnumerator minuteMissionComplete(string a)
	{
		isMinPlayed = true;
		isMinMissionComplete = true;
		MissionCompleteText.text = "Congratulations !! "+ a + " Completed";
		// With timeScale at 0, Time.deltaTime is 0, so UpdateTimerUI stops accumulating seconds
		// while the popup is up.
		Time.timeScale = 0f;
		MissionCompletePanel.SetActive (true);
		AndroidStoreManager.GetInstance().ShowGamePlayAd();
		// WaitForSeconds uses scaled time, so with timeScale at 0 the flag is only cleared after
		// something else resumes time.
		yield return new WaitForSeconds (2f);
		isMinMissionComplete = false;
	}
	/// <summary>
	/// Same as minuteMissionComplete, but the panel is shown before time is paused.
	/// </summary>
	IEnumerator fishMissionComplete(string a)
	{
		isFishPlayed = true;
		isFishMissionComplete = true;
		MissionCompleteText.text = "Congratulations !! "+ a + " Completed";
		MissionCompletePanel.SetActive (true);
		AndroidStoreManager.GetInstance().ShowGamePlayAd();
		Time.timeScale = 0f;
		yield return new WaitForSeconds (2f);
		isFishMissionComplete = false;
	}
	/// <summary>
	/// Does not set isScubaPlayed; CheckForScubaMissions sets it before starting this coroutine.
	/// </summary>
	IEnumerator scubaMissionComplete(string a)
	{
		isScubaMissionComplete = true;
		MissionCompleteText.text = "Congratulations !! "+ a + " Completed";
		MissionCompletePanel.SetActive (true);
		AndroidStoreManager.GetInstance().ShowGamePlayAd();
		Time.timeScale = 0f;
		yield return new WaitForSeconds (2f);
		isScubaMissionComplete = false;

	}
	IEnumerator boatMissionComplete(string a)
	{
		isBoatPlayed = true;
		isBoatMissionComplete = true;
		MissionCompleteText.text = "Congratulations !! "+ a + " Completed";
		MissionCompletePanel.SetActive (true);
		AndroidStoreManager.GetInstance().ShowGamePlayAd();
		Time.timeScale = 0f;
		yield return new WaitForSeconds (2f);
		isBoatMissionComplete = false;
	}
	IEnumerator turtleMissionComplete(string a)
	{
		isTurtlePlayed = true;
		isTurtleMissionComplete = true;
		MissionCompleteText.text = "Congratulations !! "+ a + " Completed";
		MissionCompletePanel.SetActive (true);
		AndroidStoreManager.GetInstance().ShowGamePlayAd();
		Time.timeScale = 0f;
		yield return new WaitForSeconds (2f);
		isTurtleMissionComplete = false;
	}




	/// <summary>
	/// The order matters: the reward stored for the finished mission is paid first, then the
	/// done-count advances and the next reward is computed and stored for the following collect.
	/// Example at done 1 going to 2: next reward (2 − 1) × 25 + 100 = 125 coins, next target 5 × 1
	/// + 5 = 10 fish.
	/// </summary>
	public void CollectFishMission() // (On Click Collect Button Fish)
	{
		//first increment the coins
		GameConstants.addCoins (GameConstants.GetTotalFishMissionCoins ());
		//second do all stuff
		GameConstants.IncFishMission ();
		initCoinsForFishMission = (GameConstants.GetFishMissionDone () -1) * onFishMissionMultiCoin + onFishMissionCompleteCoin;
		// Stores the new reward that the next call to this method pays out through
		// GetTotalFishMissionCoins.
		GameConstants.FishMissionCoins (initCoinsForFishMission);
		CollectButtonFishTxt.text = "" + initCoinsForFishMission;
		GameConstants.SetTotalFish (onFishMissionMulti * (GameConstants.GetFishMissionDone () - 1) + onFishMissionCompleteInc);//tells you total fishes eaten to trigger this mission
		PlayerPrefs.SetInt ("CanIncFish", 1);//so that whenever this mission next time starts for eating fish player doesnt get those fishes from last mission.
		//third update the UI
		fishesMissionTxt.text = "Eat " + GameConstants.GetTotalFish () + " Fishes";
		FishEaten = 0;//it sets the slider value to ` 0 `.
		sliderFishesEaten.fillAmount = (float)FishEaten / (float)GameConstants.GetTotalFish ();
		fishesEatenTxt.text = FishEaten + "/" + GameConstants.GetTotalFish ();
		CollectButtonFish.GetComponent<Button> ().interactable = false;
		// Clears the stored total too, so the next IncrementFishesEaten call starts from the
		// freshly zeroed static count.
		GameConstants.ResetFishesEaten ();
		// Saves the coins, level and reset count together so a quit right after collecting does
		// not lose them.
		PlayerPrefs.Save ();
		//fourth : send analytics
		GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coins", initCoinsForFishMission , "MissionCollection", "FishCollect");
	}
	/// <summary>
	/// Same order as CollectFishMission; the stored count is reset before the key returns to
	/// counting mode.
	/// </summary>
	public void CollectTurtleMission() // (On Click Collect Button Turtle)
	{
		//first increment the coins
		GameConstants.addCoins (GameConstants.GetTotalTurtleMissionCoins ());
		//second do all stuff
		GameConstants.IncTurtleMission ();
		initCoinsForTurtleMission = (GameConstants.GetTurtleMissionDone () -1) * onTurtleMissionMultiCoin + onTurtleMissionCompleteCoin;
		GameConstants.TurtleMissionCoins (initCoinsForTurtleMission);
		CollectButtonTurtleTxt.text = "" + initCoinsForTurtleMission;
		GameConstants.SetTotalTurtles (onTurtleMissionMulti * (GameConstants.GetTurtleMissionDone () - 1) + onTurtleMissionCompleteInc);
		GameConstants.ResetTurtlesEaten ();
		PlayerPrefs.SetInt ("CanIncTurtle", 1);
		//third update the UI
		TurtleEaten = 0;
		turtlesMissionTxt.text = "Eat " + GameConstants.GetTotalTurtles () + " Turtles";
		sliderTurtlesEaten.fillAmount = (float)TurtleEaten / (float)GameConstants.GetTotalTurtles ();
		turtlesEatenTxt.text = TurtleEaten + "/" + GameConstants.GetTotalTurtles ();
		CollectButtonTurtle.GetComponent<Button> ().interactable = false;
		PlayerPrefs.Save ();
		//fourth : send analytics
		GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coins", initCoinsForTurtleMission , "MissionCollection", "TurtleCollect");
	}
	/// <summary>
	/// Same order as CollectFishMission. The counting marker written here is 300, the value
	/// CheckForScubaMissions tests for.
	/// </summary>
	public void CollectScubaMission() // (On Click Collect Button Scuba)
	{
		//first increment the coins
		GameConstants.addCoins (GameConstants.GetTotalScubaMissionCoins ());
		//second do all stuff
		GameConstants.IncScubaMission ();
		initCoinsForScubaMission = (GameConstants.GetScubaMissionDone () -1) * onScubaMissionMultiCoin + onScubaMissionCompleteCoin;
		GameConstants.ScubaMissionCoins (initCoinsForScubaMission);
		CollectButtonScubaTxt.text = "" + initCoinsForScubaMission;
		// Example going from done 1 to 2: target 2 × 1 + 1 = 3 divers, reward 1 × 100 + 100 = 200
		// coins.
		GameConstants.SetTotalScuba (onScubaMissionMulti * (GameConstants.GetScubaMissionDone () - 1) + onScubaMissionCompleteInc);
		GameConstants.ResetScubaEaten ();
		PlayerPrefs.SetInt ("CanIncScuba", 300);
		//third update the UI
		scubaMissionTxt.text = "Eat " + GameConstants.GetTotalScuba () + " Scuba Divers";
		ScubaEaten = 0;
		sliderScubaEaten.fillAmount = (float)ScubaEaten / (float)GameConstants.GetTotalScuba ();
		scubaEatenTxt.text = ScubaEaten + "/" + GameConstants.GetTotalScuba ();
		CollectButtonScuba.GetComponent<Button> ().interactable = false;
		PlayerPrefs.Save ();
		//fourth : send analytics
		GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coins", initCoinsForScubaMission , "MissionCollection", "ScubaCollect");
	}
	public void CollectBoatsMission() // (On Click Collect Button Boats)
	{
		//first increment the coins
		GameConstants.addCoins (GameConstants.GetTotalBoatMissionCoins ());
		//second do all stuff
		GameConstants.IncBoatMission ();
		initCoinsForBoatsMission = (GameConstants.GetBoatMissionDone () -1) * onBoatMissionMultiCoin + onBoatMissionCompleteCoin;
		GameConstants.BoatMissionCoins (initCoinsForBoatsMission);
		CollectButtonBoatsTxt.text = "" + initCoinsForBoatsMission;
		GameConstants.SetTotalBoat (onBoatMissionMulti * (GameConstants.GetBoatMissionDone () - 1) + onBoatMissionCompleteInc);
		GameConstants.ResetBoatsEaten ();
		PlayerPrefs.SetInt ("CanIncBoat",1);
		//third update the UI
		boatsMissionTxt.text = "Destroy " + GameConstants.GetTotalBoat () + " Fishing Boats";
		BoatsDestroyed = 0;
		sliderBoatsEaten.fillAmount = (float)BoatsDestroyed / (float)GameConstants.GetTotalBoat ();
		boatsEatenTxt.text = BoatsDestroyed + "/" + GameConstants.GetTotalBoat ();
		CollectButtonBoats.GetComponent<Button> ().interactable = false;
		PlayerPrefs.Save ();
		//fourth : send analytics
		GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coins", initCoinsForBoatsMission , "MissionCollection", "BoatCollect");
	}
	/// <summary>
	/// Same order as the other collects, but the count is reset before the level advances, and both
	/// SecondsSurvived and the timer's sec accumulator are cleared so the next check does not
	/// restore the old time.
	/// </summary>
	public void CollectMinutesMission() // (On Click Collect Button Minutes)
	{
		//first increment the coins
		GameConstants.addCoins (GameConstants.GetTotalMinutesMissionCoins ());
		//second do all stuff
		GameConstants.IncMinMission ();
		// Re-arms the timer mission and its popup, and restarts the count: UpdateTimerUI then
		// resumes writing SecondsSurvived from its own accumulator, sec, from 0.
		PlayerPrefs.SetInt ("CanIncMin", 1);
		SecondsSurvived = 0;
		sec = 0;
		isMinPlayed = false;
		// Example going from done 1 to 2: reward (2 − 1) × 2 + 100 = 102 coins.
		initCoinsForMinutesMission = (GameConstants.GetMinMissionDone () -1) * onMinutesMissionMultiCoin + onMinutesMissionCompleteCoin;
		GameConstants.MinutesMissionCoins (initCoinsForMinutesMission);
		CollectButtonMinutesTxt.text = "" + initCoinsForMinutesMission;
		GameConstants.SetTotalMinutes (onMinutesMissionMulti * (GameConstants.GetMinMissionDone () - 1) + onMinutesMissionCompleteInc);
		GameConstants.ResetMinutesSurvived ();
		//third update the UI
		minutesMissionTxt.text = "Survive For " + GameConstants.GetTotalMinutes () + " Seconds";
		sliderMinutesSurvived.fillAmount = (float)SecondsSurvived / (float)GameConstants.GetTotalMinutes ();
		minutesPlayedTxt.text = SecondsSurvived + "/" + GameConstants.GetTotalMinutes ();
		CollectButtonMinutes.GetComponent<Button> ().interactable = false;
		PlayerPrefs.Save ();
		//fourth : send analytics
		GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coins", initCoinsForMinutesMission , "MissionCollection", "MinCollect");
	}

	/// <summary>
	/// Target of InvokeRepeating in Start. Each check runs its own mission on its own, so a popup
	/// from one does not stop the others in the same tick.
	/// </summary>
	public void Checker()
	{
		CheckForMinutesMissions ();
		CheckForScubaMissions ();
		CheckForTurtlesMissions ();
		CheckForFishMissions ();
		CheckForBoatsMissions ();
	}





	/// <summary>
	/// Runs every frame so the timer accumulates frame time; the mission checks themselves run only
	/// once a second.
	/// </summary>
	void Update()
	{
		if (this.gameObject.transform.root.gameObject.activeSelf)
			UpdateTimerUI ();
	}

	float slowupdater;

	float secondsCount;
	int minuteCount;
	int hourCount;
	float sec;
	/// <summary>
	/// Two accumulators run side by side: secondsCount drives the clock text and resets every
	/// minute, while sec keeps growing and feeds the timer mission.
	/// </summary>
	public void UpdateTimerUI()
	{
		// Both use scaled frame time, so both stop while a popup holds timeScale at 0.
		secondsCount += Time.deltaTime;
		sec += Time.deltaTime;
		// SecondsSurvived is written only while a lose panel is assigned, the timer mission is in
		// counting mode and the lose panel is hidden, so the count holds once the player loses.
		if(losePanel != null)
			if(PlayerPrefs.GetInt("CanIncMin") == 1)
				if (!losePanel.activeSelf) {
					SecondsSurvived = (int) sec;
				}
		// Without an assigned timerText the clock text and its minute and hour counters are not
		// updated at all.
		if (timerText != null) {
			// Shows hours, minutes and whole seconds without padding, e.g. "0:2:7".
			timerText.text = hourCount + ":" + minuteCount + ":" + (int)secondsCount + "";
			// At 60 seconds the minute increments and the seconds restart from 0, so any
			// fractional overshoot of that frame is dropped.
			if (secondsCount >= 60) {
				minuteCount++;
				secondsCount = 0;
				slowupdater = 1;
			} else if (minuteCount >= 60) {
				hourCount++;
				minuteCount = 0;
			}
		}
	}
	/// <summary>
	/// Optional clock label; when it is null the clock counters are left alone.
	/// </summary>
	public Text timerText;

}
