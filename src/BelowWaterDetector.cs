/*
 * When the object tagged "Pick" enters this trigger, undoes AboveWaterDetector. It sets
 * insideWater, shows the underwater particle objects, enables HelicopterController, restores
 * normal gravity and scales upJoy back to one.
 */
using UnityEngine;

public class BelowWaterDetector : MonoBehaviour {

	public GameObject player;
	public GameObject waterFx;
	public bool iswaterOff;
	/// <summary>
	/// Static, so every detector shares it, and AboveWaterDetector also writes it; it starts true.
	/// </summary>
	public static bool insideWater = true;
	public RainCameraController waterIn = new RainCameraController();
	public GameObject[] underwaterParticles;
	public AudioSource waterUpSound;
	public GameObject upJoy;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Pick");
		underwaterParticles = GameObject.FindGameObjectsWithTag("UnderwaterParticles");
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag=="Pick") {
			insideWater = true;
			
			for (int i = 0; i < underwaterParticles.Length; i++) {


				if (waterIn != null) {
					waterIn.Play();
					waterUpSound.enabled = false;
				}
				
				underwaterParticles [i].SetActive (true);
			}

			player.GetComponent<HelicopterController>().enabled = true;
			Physics.gravity = new Vector3(0.0f, -9.81f, 0.0f);
			upJoy.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
			// iswaterOff, set in the Inspector, decides whether waterFx is hidden or shown on each
			// entry.
			if (iswaterOff) {
				waterFx.SetActive (false);
			} else {
				waterFx.SetActive (true);
			}
		}

	}

}
