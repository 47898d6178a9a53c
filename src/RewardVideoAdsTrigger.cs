using UnityEngine;

public class RewardVideoAdsTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Reacts to nothing yet; the "Pick" branch is empty.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if(other.tag == "Pick"){
		}
	}
}
