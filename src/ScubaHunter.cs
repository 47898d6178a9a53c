using UnityEngine;
using System.Collections;

public class ScubaHunter : MonoBehaviour {
	
	//the animator we use to handle the attacking
	Animator anim;
	public bool attacking;
	GameObject player;
	GameObject playerMouth;

	private bool coRoutine;


	// Use this for initialization
	void Start () {
		//get the animator
		anim = this.GetComponentInParent<Animator>();
		// "Pick" is the player body that takes damage; "Shark" below is only used as the look
		// target.
		player = GameObject.FindGameObjectWithTag("Pick");
		playerMouth = GameObject.FindGameObjectWithTag("Shark");
	}
	
	
	// when we hit the enemy with the melee (only the blades have the trigger)
	void OnTriggerEnter(Collider other)
	{
		//check if what we hit was the player
		if(other.tag == "Pick")
		{
			//if so change our bool to true for attacking
			if(this.GetComponentInParent<hoMove>() != null){
         		// Removing the path mover lets FixedUpdate steer the diver by hand from now on.
         		Destroy(this.GetComponentInParent<hoMove>());
			}

			anim.SetBool("Shoot", true);
			anim.SetBool("IsSwimming", false);
			attacking = true;
			
		}
	}

	/// <summary>
	/// Not started anywhere in this class; FixedUpdate uses hitSharkAttacker.
	/// </summary>
	IEnumerator hitSkubaAttacker(int i)
	{
		yield return new WaitForSeconds (i);
		coRoutine = false;
		hitShark ();
	}

	/// <summary>
	/// Damage depends on the chosen shark; any other selection takes no damage.
	/// </summary>
	public void hitShark(){
		if (GameStoreManager.selectedShark == "HammerHead") {
			player.GetComponent<HealthScript>().getHit(0.05f);
		}else if (GameStoreManager.selectedShark == "BlueShark") {
			player.GetComponent<HealthScript>().getHit(0.15f);
		}
	}

	/// <summary>
	/// Three bands by distance: chase between 60 and 200, shoot at 60 or closer, and only swim in
	/// place at 200 or beyond.
	/// </summary>
	void FixedUpdate(){
		if(attacking && !HealthScript.isDead)
		{
			//check if the distance is greater than the attack range for our character
			if(Vector3.Distance(this.transform.root.position, player.transform.position) > 60f && Vector3.Distance(this.transform.root.position, player.transform.position) < 200f)
			{
				//if so we will set the attack to false in the animator
				anim.SetBool("IsSwimming", true);
				anim.SetBool("Shoot", false);

				//Make the Shark Look at Pick
				this.transform.root.LookAt(playerMouth.transform);

				//if so we will set the attack to false in the animator and walk towards the player which in the third person work much better
				this.transform.root.position = Vector3.MoveTowards(this.transform.root.position, player.transform.position, 30* Time.deltaTime);
			}
			else if(Vector3.Distance(this.transform.root.position, player.transform.position) <= 60f)
			{
				//if we are in range with the player set the attack to true
				anim.SetBool("Shoot", true);


				// coRoutine gates the timer so one hit lands every 2 seconds at most while in
				// range.
				if(!coRoutine){

					//Make the Shark Look at Pick
					this.transform.root.LookAt(playerMouth.transform);

					coRoutine = true;
						StartCoroutine(hitSharkAttacker(2));

				}

			}
			else{
				anim.SetBool("IsSwimming", true);
			}
		}
	}

	IEnumerator hitSharkAttacker(int i)
	{
		// Damage is dealt after the wait, so leaving range within 2 seconds still takes the hit.
		yield return new WaitForSeconds (i);
		coRoutine = false;
		hitShark ();
	}
}
