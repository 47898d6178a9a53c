/*
 * While an object tagged Pick is inside the trigger, the flock's speed range is pinned at 50;
 * leaving restores the range saved in Start.
 */
using UnityEngine;

public class SharkScare : MonoBehaviour {

	public FlockController flockScare;
	float maxVal;
	float minVal; 

	// Use this for initialization
	void Start () {
		minVal = flockScare._minSpeed;
		maxVal = flockScare._maxSpeed;

	}


	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Pick"){
			flockScare._minSpeed = 50;
			flockScare._maxSpeed = 50;

		}
		
		
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Pick"){
			flockScare._minSpeed = minVal;
			flockScare._maxSpeed = maxVal;
			
		}

	}
}
