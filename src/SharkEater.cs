/*
 * Runs the player shark's feeding and hunger loop. Prey entering the trigger lose flock steering
 * and get a blood effect. Prey staying in the trigger are dragged to the mouth target and eaten on
 * contact, which refills the hunger bar, raises mission and local counters and rolls for coins.
 * FixedUpdate drains the bar. At zero it opens the revive screen through the GameManager, or runs
 * GameOver once if the lost panel is already showing.
 */
using System.Collections;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.UI;

public class SharkEater : MonoBehaviour
{
	public GameObject sharkMounth;
	public Animator sharkAnim;
	public GameObject BloodSplatEffect;
	/// <summary>
	/// Child named target, found in Start; every pull and every eating effect is placed at it.
	/// </summary>
	private Transform mouthTarget;
	public GameObject sharkPoints;
	public GameObject PointsSpawner;
	public Text CoinsCount;
	public GameObject meatParticle;
	public GameObject Htext;
	public Image HungerImage;
	public GameObject PullOBJ;
	/// <summary>
	/// Set once GameOver has been invoked, so FixedUpdate cannot invoke it again.
	/// </summary>
	bool oneTimeCheck;
	/// <summary>
	/// True for one second after a bite. More prey eaten in that window still count and refill
	/// hunger, but play no animation, sound, particles, popup or coin roll.
	/// </summary>
	bool eating;
	public GameObject lostPanel;
	public float HungerStamina = 0.08f; //controls the speed of loosing hunger
	public float ForceSpeed = 10f;
	public EconomyManager EcoManger;
	private int BonusEaterCount;
	public GameManager Gmanager;
	
	public int Fishes_Eaten;
	public int Turtles_Eaten;
	public int Scuba_Eaten;


	TutorialManager tManager;
	/// <summary>
	/// Guards the low-hunger warning; nothing here resets it, so the warning shows at most once per
	/// life of this component.
	/// </summary>
	bool onetime;
	public Text TotalCoins;
	public AudioClip ScubaDeathSound;
	public AudioSource ScubaDeathSource;
	public GameObject deathWarning;


	void Awake(){


		tManager = GameObject.FindGameObjectWithTag("tutManager").GetComponent<TutorialManager>();


	}

	void Start () {
		sharkAnim = GameObject.FindGameObjectWithTag ("Shark").GetComponent<Animator> ();
		mouthTarget = gameObject.transform.FindChild ("target");
		// Hunger starts full. Image.fillAmount clamps to 0..1, so refills cap at 1 and the drain
		// stops at exactly 0.
		HungerImage.fillAmount = 1;
		Gmanager = GameObject.FindGameObjectWithTag ("gamemanager").GetComponent<GameManager>();
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "SmallFish") {

			//Disable Flock
			if(other.gameObject.GetComponentInParent<FlockChild>() != null){
				// Only this branch checks that a FlockChild exists; the Turtle and TunaFish
				// branches require one on a parent.
				other.gameObject.GetComponentInParent<FlockChild>().enabled = false;
			}
        	Instantiate(BloodSplatEffect, other.gameObject.transform.position, other.gameObject.transform.rotation);
        }
		else if(other.tag == "Turtle") {

			//Disable Flock
			other.gameObject.GetComponentInParent<FlockChild>().enabled = false;
        	Instantiate(BloodSplatEffect, other.gameObject.transform.position, other.gameObject.transform.rotation);
        }
		else if(other.tag == "TunaFish"){

			//Disable Flock
			other.gameObject.GetComponentInParent<FlockChild>().enabled = false;
        	Instantiate(BloodSplatEffect, other.gameObject.transform.position, other.gameObject.transform.rotation);
		}
		else if(other.tag == "Skuba"){
		}

	}

	public void refillHunger(){
		lostPanel.SetActive (false);
		// Taking the bar off zero stops FixedUpdate from opening the revive screen again.
		HungerImage.fillAmount = 1;
	}

	public void OnTriggerStay(Collider coll)
	{
		//the fishes that shark can eat
		if (coll.gameObject.tag ==  "SmallFish") {
			PullOBJ = coll.gameObject;
			//pulling in the fishes that shark can eat
			PullOBJ.transform.position = Vector3.MoveTowards (PullOBJ.transform.position, mouthTarget.position, ForceSpeed * Time.deltaTime);
			if(Vector3.Distance(PullOBJ.transform.position, mouthTarget.position) < 4.0f) {
				//eating the fishes
				if(MissionsManager.FishEaten <= GameConstants.GetTotalFish()){
				MissionsManager.FishEaten++;
				}

				Fishes_Eaten++;
				DestroyObject (PullOBJ);
				// Small fish add 0.1, turtles 0.2, tuna 0.3 and scuba divers 0.9. From 0.95 a
				// small fish leaves the bar at 1, not 1.05.
				HungerImage.fillAmount += 0.1f; //increasing the hunger of shark
				if (!eating) {
					eating = true;
					sharkAnim.SetBool("Attack", true); //animation of shark
					GetComponent<AudioSource>().Play (); //shark sound
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation); //Effect of eating the fish

					sharkPoints.SetActive(true);
					sharkPoints.GetComponent<TextMesh> ().text = "+10%";
					sharkPoints.GetComponent<Animation>().Play();
					EcoManger.CheckProbForCoins("SmallFish");
					// Started by name. After one second wait clears eating, ends the attack
					// animation and hides the points popup.
					StartCoroutine("wait");



				}

			}


		} 
		//turtle eating
		else if (coll.gameObject.tag ==  "Turtle") {
			PullOBJ = coll.gameObject;
			//pulling in the fishes that shark can eat
			PullOBJ.transform.position = Vector3.MoveTowards (PullOBJ.transform.position, mouthTarget.position, ForceSpeed * Time.deltaTime);
			if(Vector3.Distance(PullOBJ.transform.position, mouthTarget.position) < 4.0f) {
				//eating the fishes
				if(MissionsManager.TurtleEaten <= GameConstants.GetTotalTurtles()){
				MissionsManager.TurtleEaten++;
				}
				Turtles_Eaten++;
				DestroyObject (PullOBJ);
				HungerImage.fillAmount += 0.2f; //increasing the hunger of shark
				if (!eating) {
					eating = true;
					sharkAnim.SetBool("Attack", true); //animation of shark
					GetComponent<AudioSource>().Play (); //shark sound
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation); //Effect of eating the fish

					sharkPoints.SetActive(true);
					sharkPoints.GetComponent<TextMesh> ().text = "+20%";
					sharkPoints.GetComponent<Animation>().Play();
					EcoManger.CheckProbForCoins("Turtle");
					StartCoroutine("wait");



				}

			}



		}
		else if (coll.gameObject.tag ==  "TunaFish") {
			PullOBJ = coll.gameObject;
			//pulling in the fishes that shark can eat
			PullOBJ.transform.position = Vector3.MoveTowards (PullOBJ.transform.position, mouthTarget.position, ForceSpeed * Time.deltaTime);
			// Tuna and scuba divers are eaten within 4.5 units instead of 4.
			if(Vector3.Distance(PullOBJ.transform.position, mouthTarget.position) < 4.5f) {
				//eating the fishes

				if(MissionsManager.FishEaten <= GameConstants.GetTotalFish()){
				MissionsManager.FishEaten++;
				}

				Fishes_Eaten++;
				DestroyObject (PullOBJ);
				HungerImage.fillAmount += 0.3f; //increasing the hunger of shark
				if (!eating) {
					eating = true;
					sharkAnim.SetBool("Attack", true); //animation of shark
					GetComponent<AudioSource>().Play (); //shark sound
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation); //Effect of eating the fish

					sharkPoints.SetActive(true);
					sharkPoints.GetComponent<TextMesh> ().text = "+30%";
					sharkPoints.GetComponent<Animation>().Play();
					EcoManger.CheckProbForCoins("Tuna");
					StartCoroutine("wait");



				}

			}
		}

		else if(coll.gameObject.tag == "Skuba"){
			PullOBJ = coll.gameObject;
			//pulling in the skuba that shark can eat
			PullOBJ.transform.position = Vector3.MoveTowards (PullOBJ.transform.position, mouthTarget.position, ForceSpeed * Time.deltaTime);
			if(Vector3.Distance(PullOBJ.transform.position, mouthTarget.position) < 4.5f) {
				//eating the skuba

				if(MissionsManager.ScubaEaten <= GameConstants.GetTotalScuba()){
				MissionsManager.ScubaEaten++;
				}

				Scuba_Eaten++;
				DestroyObject (PullOBJ);
				HungerImage.fillAmount += 0.9f; //increasing the hunger of shark
				if (!eating) {
					eating = true;
					sharkAnim.SetBool("Attack", true); //animation of shark
					GetComponent<AudioSource>().Play (); //shark sound
					ScubaDeathSource.PlayOneShot(ScubaDeathSound);
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation); //Effect of eating the fish
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation);
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation);
					Instantiate (meatParticle, mouthTarget.position,mouthTarget.rotation);

					sharkPoints.SetActive(true);
					sharkPoints.GetComponent<TextMesh> ().text = "+90%";
					sharkPoints.GetComponent<Animation>().Play();
					EcoManger.ScubaCoins(); //gives 100 coins only
					StartCoroutine("wait");
					
					
					
				}
				
			}
		}
	}
	



	IEnumerator wait() {
		yield return new WaitForSeconds(1f);

		//removing the effect of points
		eating = false;
		sharkAnim.SetBool ("Attack", false);
		sharkPoints.SetActive (false);

	}


	IEnumerator warn() {
		yield return new WaitForSeconds(3f);

		deathWarning.SetActive(false);
		
	}
	void FixedUpdate () {
		//decreasing the hunger of shark by time
		if (Htext.activeSelf && !tManager.isTutorialPlaying) {
						// Inside FixedUpdate deltaTime is the fixed step, so the default 0.08
						// empties a full bar in 12.5 seconds. There is no drain while Htext is
						// hidden or the tutorial runs.
						HungerImage.fillAmount -= HungerStamina * Time.deltaTime;
			//Flash Death Warning
			if(!onetime){
				// The warning appears at the first step below 0.3, and warn hides it three seconds
				// later.
				if(HungerImage.fillAmount < 0.3f){
				onetime = true;
				deathWarning.SetActive(true);
				StartCoroutine("warn");
				}
			}




				} 

//gameover and Revive Screen conditions.
		if (HungerImage.fillAmount == 0f && lostPanel.activeSelf) {
			// Exact zero is reachable because fillAmount clamps.
			if (!oneTimeCheck) {
				Invoke ("GameOver", 0f);
				oneTimeCheck = true;
			}
		} else if (HungerImage.fillAmount == 0f) {
			// Otherwise the revive panel is requested on every fixed step for as long as the bar
			// stays at zero.
			Gmanager.reviveScreenPanel ();
		}
	}
	
	public void GameOver(){
		sharkAnim.SetBool("Death", true); //animation of shark

		//show game over screen
		lostPanel.SetActive(true);
		// The total is written to the text and parsed back for both analytics events; the
		// progression value is twice that count.
		TotalCoins.text = ""+EcoManger.getTotalCoinsCount();
		GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GAResourceFlowType.Source, "Coin", int.Parse(TotalCoins.text), "Gold", "1");
		GetComponentInParent<HelicopterController>().enabled = false;
		// CoinsCount must hold a plain integer. Otherwise int.Parse throws, and this step and
		// every later one are skipped.
		GameConstants.addCoins(int.Parse(CoinsCount.text));

		AndroidStoreManager.GetInstance ().ShowGamePlayAd ();

		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GAProgressionStatus.Complete, "World1", "Stage1", "LevelProgress", int.Parse(TotalCoins.text)*2);
	}
}
