/*
 * Runs the first-play tutorial as a chain of timed prompts. Start hides the listed objects and
 * shows the move prompt. Later steps start only when completeMove, completeUpDown and completeDash
 * are called from outside, and each shows its prompt for five seconds. completeDash restores the
 * hidden objects and clears isTutorialPlaying, which SharkEater reads to pause hunger drain. It
 * then shows the completion and hunger messages for three seconds each, and the manager
 * deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class TutorialManager : MonoBehaviour {
	public GameObject[] toOffAtStartTutorial;
	public GameObject swimPoint;
	public GameObject upPoint;
	public GameObject eatPoint;

	public GameObject moveMsg;
	public GameObject upDownMsg;
	public GameObject dashMsg;
	public GameObject EatMsg;
	public GameObject dashButton;
	public GameObject upDownButton;

	public GameObject TutFish;
	public GameObject completeMsg;
	public GameObject hungerInfoMsg;
	public bool isTutorialPlaying;
	// Use this for initialization
	void Start () {
		if (!GameConstants.isPlayedTutorial ()) {
			isTutorialPlaying = true;
						// Recorded before the steps run, so a tutorial quit midway is not shown
						// again.
						GameConstants.PlayedTutorial ();
		for (int i = 0; i < toOffAtStartTutorial.Length; i++) {
			toOffAtStartTutorial [i].SetActive (false);
		}
						StartCoroutine ("swimMove");
				} else {
			upPoint.SetActive(false);
			eatPoint.SetActive(false);
			swimPoint.SetActive(false);
						// On later plays the guide points are hidden and the manager switches
						// itself off at once.
						gameObject.SetActive(false);
				}
	}
	
	public void completeMove () {
		StartCoroutine ("upDownMove");
	}
	
	public void completeUpDown () {
		StartCoroutine ("DashMsg");
	}

	public void completeDash () {
		for (int i = 0; i < toOffAtStartTutorial.Length; i++) {
			toOffAtStartTutorial [i].SetActive (true);
		}
		StartCoroutine ("tutComp");
		isTutorialPlaying = false;
	}

	IEnumerator tutComp() {
		eatPoint.SetActive (false);
		completeMsg.SetActive (true);
		yield return new WaitForSeconds (3);
		completeMsg.SetActive (false);
		StartCoroutine ("hungerInfo");
	}

	IEnumerator hungerInfo() {
		hungerInfoMsg.SetActive (true);
		yield return new WaitForSeconds (3);
		hungerInfoMsg.SetActive (false);
		gameObject.SetActive(false);
	}

	IEnumerator swimMove() {
		upPoint.SetActive (false);
		eatPoint.SetActive (false);
		dashButton.SetActive (false);
		upDownButton.SetActive (false);
		moveMsg.SetActive (true);
		yield return new WaitForSeconds (5);
		moveMsg.SetActive (false);
		
	}

	IEnumerator upDownMove() {
		upPoint.SetActive (true);
		eatPoint.SetActive (false);
		swimPoint.SetActive (false);
		upDownButton.SetActive (true);
		upDownMsg.SetActive (true);
		yield return new WaitForSeconds (5);
		upDownMsg.SetActive (false);
		TutFish.SetActive (true);
		
	}
	IEnumerator DashMsg() {
		upPoint.SetActive (false);
		eatPoint.SetActive (true);
		swimPoint.SetActive (false);
		dashButton.SetActive (true);
		dashMsg.SetActive (true);
		yield return new WaitForSeconds (5);
		dashMsg.SetActive (false);

		
	}

}
