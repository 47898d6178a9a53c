/*
 * When the object tagged "Pick" enters this trigger, clears the shared
 * BelowWaterDetector.insideWater flag, disables its HelicopterController, sets strong gravity,
 * plays the exit effect and sound, hides every underwater particle object and shrinks upJoy to
 * zero; BelowWaterDetector undoes these.
 */
using UnityEngine;

public class AboveWaterDetector : MonoBehaviour {

	public GameObject player;
	public RainCameraController waterOut = new RainCameraController();
	public GameObject[] underwaterParticles;
	public AudioSource waterUpSound;
	public GameObject upJoy;
	// Use this for initialization
	void Start () {
		
		player = GameObject.FindGameObjectWithTag ("Pick");
		underwaterParticles = GameObject.FindGameObjectsWithTag("UnderwaterParticles");
	}
	
	void OnTriggerEnter (Collider other) {

		if (other.tag == "Pick") {		
			BelowWaterDetector.insideWater = false;

			player.GetComponent<HelicopterController> ().enabled = false;
			Physics.gravity = new Vector3(0.0f, -140.0f, 0.0f); 
			// The effect and sound are started inside this loop, so with no objects tagged
			// UnderwaterParticles neither plays.
			for (int i = 0; i < underwaterParticles.Length; i++) {

				if (waterOut != null) {
					waterOut.Play ();
					waterUpSound.enabled = true;
					waterUpSound.Play ();
				}

				
				underwaterParticles [i].SetActive (false);

			}
			upJoy.transform.localScale = new Vector3 (0, 0, 0);
		}
	}

	void Update(){
	}
}
