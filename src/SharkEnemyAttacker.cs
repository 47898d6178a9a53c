using UnityEngine;
using System.Collections;

public class SharkEnemyAttacker : MonoBehaviour {

	//the animator we use to handle the attacking
	Animator anim;
	bool attacking;
	GameObject player;
	 bool coRoutine;
	 Transform target;
	AudioSource attackAud;
	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag ("Pick").transform;
		player = GameObject.FindGameObjectWithTag("Pick");
		anim = this.GetComponentInParent<Animator>();
		attackAud = GetComponent<AudioSource>();
	}


	// when we hit the enemy with the melee (only the blades have the trigger)
	void OnTriggerEnter(Collider other)
	{
		//check if what we hit was the player
		if(other.tag == "Pick")
		{
			//if so change our bool to true for attacking
			if(this.GetComponentInParent<hoMove>()){
			// Removing the path mover hands movement to FixedUpdate.
			Destroy(this.GetComponentInParent<hoMove>());
			}
			anim.SetBool("swimfast", true);
			attacking = true;
		}
	}

	/// <summary>
	/// Hits harder than the diver: 0.15 or 0.25 against the diver's 0.05 or 0.15.
	/// </summary>
	public void hitShark(){
		if (GameStoreManager.selectedShark == "HammerHead") {
			player.GetComponent<HealthScript>().getHit(0.15f);
		}else if (GameStoreManager.selectedShark == "BlueShark") {
			player.GetComponent<HealthScript>().getHit(0.25f);
		}
	}

	IEnumerator hitSharkAttacker(int i)
	{
		// Sound and damage come first, then a 2-second cooldown, so contact hits at once.
		attackAud.Play ();
		hitShark ();
		yield return new WaitForSeconds (i);
		coRoutine = false;

	}
	void FixedUpdate(){
		if(attacking && !HealthScript.isDead)
		{
			//check the distance between us and the player
			//if the distance is more than attack range
			if(Vector3.Distance(this.transform.root.position, player.transform.position) > 15 && Vector3.Distance(this.transform.root.position, player.transform.position) < 200)
			{
				//if so we will set the attack to false in the animator
				anim.SetBool("swimfast", true);
				anim.SetBool("attack", false);

				//Make the Shark Look at Pick
				this.transform.root.LookAt(player.transform);

				this.transform.root.position = Vector3.MoveTowards(this.transform.root.position, player.transform.position, 30* Time.deltaTime);
			}
			else if(Vector3.Distance(this.transform.root.position, player.transform.position) <= 15)
			{

				//if we are in range with the player set the attack to true
				anim.SetBool("attack", true);

				if(!coRoutine){
					coRoutine = true;
					StartCoroutine(hitSharkAttacker(2));
					
				}

			}
			else{
					anim.SetBool("swimfast", true);
			}
		}
	}
}
