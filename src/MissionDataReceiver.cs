/*
 * Mirrors the mission panel held by the MissionsManager on the same GameObject onto a second set
 * of UI elements. Start finds that manager and schedules updateData, which then copies counters,
 * mission descriptions, bar fills, collect-button state and reward texts from it once a second.
 * Nothing is computed here, so each element can lag the manager's by up to a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionDataReceiver : MonoBehaviour {

	/// <summary>
	/// Any Inspector value is replaced in Start, so the manager must sit on this GameObject; if it
	/// is missing, every scheduled updateData call fails on its first dereference.
	/// </summary>
	public MissionsManager Mmanaer;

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




	// Use this for initialization
	void Start () {

		Mmanaer = gameObject.GetComponent<MissionsManager> ();
		// The first copy runs 1.2 s after Start and then every 1 s. The method is found by name,
		// so renaming updateData stops the updates without a compile error.
		InvokeRepeating ("updateData", 1.2f, 1f);
	
	}
	
	public void updateData(){

		fishesEatenTxt.text = Mmanaer.fishesEatenTxt.text;
		turtlesEatenTxt.text = Mmanaer.turtlesEatenTxt.text;
		boatsEatenTxt.text = Mmanaer.boatsEatenTxt.text;
		scubaEatenTxt.text = Mmanaer.scubaEatenTxt.text;
		minutesPlayedTxt.text = Mmanaer.minutesPlayedTxt.text;

		fishesMissionTxt.text = Mmanaer.fishesMissionTxt.text;
		turtlesMissionTxt.text = Mmanaer.turtlesMissionTxt.text;
		boatsMissionTxt.text = Mmanaer.boatsMissionTxt.text;
		scubaMissionTxt.text = Mmanaer.scubaMissionTxt.text;
		minutesMissionTxt.text = Mmanaer.minutesMissionTxt.text;

		// Fill amounts run from 0 to 1, so copying them keeps both bars at the same progress.
		sliderFishesEaten.fillAmount = Mmanaer.sliderFishesEaten.fillAmount;
		sliderTurtlesEaten.fillAmount = Mmanaer.sliderTurtlesEaten.fillAmount;
		sliderBoatsEaten.fillAmount = Mmanaer.sliderBoatsEaten.fillAmount;
		sliderScubaEaten.fillAmount = Mmanaer.sliderScubaEaten.fillAmount;
		sliderMinutesSurvived.fillAmount = Mmanaer.sliderMinutesSurvived.fillAmount;

		// IsInteractable also takes in parent CanvasGroup settings, so each copy takes the source
		// button's effective state, not only its own flag.
		CollectButtonFish.GetComponent<Button> ().interactable = Mmanaer.CollectButtonFish.GetComponent<Button> ().IsInteractable();
		CollectButtonScuba.GetComponent<Button> ().interactable = Mmanaer.CollectButtonScuba.GetComponent<Button> ().IsInteractable();
		CollectButtonTurtle.GetComponent<Button> ().interactable = Mmanaer.CollectButtonTurtle.GetComponent<Button> ().IsInteractable();
		CollectButtonBoats.GetComponent<Button> ().interactable = Mmanaer.CollectButtonBoats.GetComponent<Button> ().IsInteractable();
		CollectButtonMinutes.GetComponent<Button> ().interactable = Mmanaer.CollectButtonMinutes.GetComponent<Button> ().IsInteractable();

		CollectButtonFishTxt.text = Mmanaer.CollectButtonFishTxt.text;
		CollectButtonScubaTxt.text = Mmanaer.CollectButtonScubaTxt.text;
		CollectButtonTurtleTxt.text = Mmanaer.CollectButtonTurtleTxt.text;
		CollectButtonBoatsTxt.text = Mmanaer.CollectButtonBoatsTxt.text;
		CollectButtonMinutesTxt.text = Mmanaer.CollectButtonMinutesTxt.text;

	}




}
