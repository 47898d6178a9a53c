/*
 * Keeps prey flocks near the player shark and sometimes spawns a scuba diver or a fishing boat.
 * Start schedules flock checks every second, a scuba roll every 10 seconds and a boat roll every
 * 5. Each roll draws one of six weighted outcomes. It spawns only on its matching outcome, and
 * only while none of that kind is in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SpawnManager : MonoBehaviour {
	GameObject player;
	public GameObject[] NimoFishFlock;
	public GameObject[] TurtleFlock;
	public GameObject[] TunaFlock;

	public GameObject scubaInstantiatePoint;
	public GameObject scubaPrefab;

	public GameObject boatInstantiatePoint;
	public GameObject boatPrefab;

	//Used for Odd coroutine (so it will only run once )
	public bool coRoutine;

	private int[] weights;
	private int weightTotal = 0;
	private struct things
	{
		public const int nimo = 0;
		public const int tuna = 1;
		public const int turtle = 2;
		public const int blueFish = 3;
		public const int scubaDiver = 4;
		public const int fishingBoat = 5;
	};
	
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Shark");
		InvokeRepeating("checkDistance", 1, 1);
		// Spawning for Scuba and Boat

		InvokeRepeating("spawnScuba", 10, 10);
		InvokeRepeating("spawnBoat", 5, 5);
	}
	public void spawnBoat(){
		if(GameObject.FindGameObjectWithTag("boat") == null){
			// The boat wins 25 of 115 weight, about 22% of checks; any other outcome means no
			// spawn this time.
			int val = RandomWeighted();
			if(val == things.fishingBoat){
			Instantiate(boatPrefab, boatInstantiatePoint.transform.position, boatInstantiatePoint.transform.rotation);
			}
		}
	}

	public void spawnScuba(){

		if (GameObject.FindGameObjectWithTag("Skuba") == null) {
			int val = RandomWeighted ();
			// Scuba wins 10 of 115, about 9% of checks.
			if (val == things.scubaDiver) {
				Debug.Log ("Scuba Instantiated");
				Instantiate (scubaPrefab, scubaInstantiatePoint.transform.position, scubaInstantiatePoint.transform.rotation);
			}
		}
	}


	public void checkDistance(){

		for(int i = 0 ; i<NimoFishFlock.Length; i++){

			if(NimoFishFlock[i].transform.childCount == 0){


				
				// One flag is shared by all three loops, so only one emptied flock is reset until
				// its three-second coroutine clears it. Emptied flocks within 300 units are left
				// alone.
				if(Vector3.Distance(player.transform.position, NimoFishFlock[i].transform.position) > 300 && coRoutine != true){
					coRoutine = true;
					// The child amount goes to 0 now and to 5 three seconds later in wait,
					// waitTurtle or waitTuna.
					NimoFishFlock[i].GetComponent<FlockController>()._childAmount = 0;
					StartCoroutine(wait(i));
				}


			}else if(Vector3.Distance(player.transform.position, NimoFishFlock[i].transform.position) > 450 ){
				if(NimoFishFlock[i].activeSelf == true){
				NimoFishFlock[i].SetActive(false);
				}
					
			}else if(NimoFishFlock[i].activeSelf == false){
				NimoFishFlock[i].SetActive(true);

				}

		}

		for(int i = 0 ; i<TurtleFlock.Length; i++){
			if(TurtleFlock[i].transform.childCount == 0){
				
				
				
				if(Vector3.Distance(player.transform.position, TurtleFlock[i].transform.position) > 300 && coRoutine != true){
					coRoutine = true;
					TurtleFlock[i].GetComponent<FlockController>()._childAmount = 0;
					StartCoroutine(waitTurtle(i));
				}
				
				
			}else if(Vector3.Distance(player.transform.position, TurtleFlock[i].transform.position) > 450 ){
				if(TurtleFlock[i].activeSelf == true){
				TurtleFlock[i].SetActive(false);
				}
				
			}else if(TurtleFlock[i].activeSelf == false){
				TurtleFlock[i].SetActive(true);
				
			}
			
		}

		for(int i = 0 ; i<TunaFlock.Length; i++){
			if(TunaFlock[i].transform.childCount == 0){
				
				
				
				if(Vector3.Distance(player.transform.position, TunaFlock[i].transform.position) > 300 && coRoutine != true){
					coRoutine = true;
					TunaFlock[i].GetComponent<FlockController>()._childAmount = 0;
					StartCoroutine(waitTuna(i));
				}
				
				
			}else if(Vector3.Distance(player.transform.position, TunaFlock[i].transform.position) > 450 ){
				if(TunaFlock[i].activeSelf == true){
				TunaFlock[i].SetActive(false);
				}
				
			}else if(TunaFlock[i].activeSelf == false){
				TunaFlock[i].SetActive(true);
				
			}
			
		}

	}

	IEnumerator wait(int i) {
		yield return new WaitForSeconds(3);
			NimoFishFlock[i].GetComponent<FlockController>()._childAmount = 5;
		coRoutine = false;
	}

	IEnumerator waitTurtle(int i) {
		yield return new WaitForSeconds(3);
			TurtleFlock[i].GetComponent<FlockController>()._childAmount = 5;
		coRoutine = false;
	}
	IEnumerator waitTuna(int i) {
		yield return new WaitForSeconds(3);
			TunaFlock[i].GetComponent<FlockController>()._childAmount = 5;
		coRoutine = false;
	}


	// Set the Spawn probability HERE
	void Awake(){
		weights = new int[6];
		// SET ODDS FOR SPAWNING (Max value possible is MAX_INT or 2,147,483,647)
		weights [things.nimo] = 15;
		weights [things.tuna] = 30;
		weights [things.turtle] = 15;
		weights [things.blueFish] = 20;
		weights [things.scubaDiver] = 10;
		weights [things.fishingBoat] = 25;

		// The total is 15+30+15+20+10+25 = 115. Awake runs before Start, so it is set before the
		// first scheduled roll.
		weightTotal = 0;

		foreach(int val in weights){
			weightTotal += val;
		}
	}

	private int RandomWeighted() {
		int index = 0;
		int lineIndex = 0; //Index of selected item line
		// Range(0, 115) returns 0 to 114.
		int accumWeight = UnityEngine.Random.Range(0, weightTotal); //Random value between 0 and total weight
		//Go through all values, check for weight
		for(index = 0; index < weights.Length; ++index){
			lineIndex += weights[index]; //Add item weight to the line
			// Running sums are 15, 45, 60, 80, 90, 115. A roll of 50 first passes at 60 and
			// returns 2 (turtle); a roll of 114 returns 5 (fishing boat).
			if(lineIndex > accumWeight) //If path is over line, stop and this is the item index
			{
				break;
			}
		}
		
		// With a weightTotal of 0, no sum exceeds the roll and the loop ends with index 6, which
		// matches no outcome.
		return index;
	}
	
}
