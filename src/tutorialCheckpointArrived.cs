/*
 * Tutorial checkpoint: when a "Pick"-tagged collider enters, it tells the TutorialManager which
 * step finished, picked by the flags set.
 */
using UnityEngine;



public class tutorialCheckpointArrived : MonoBehaviour {



    public TutorialManager tutManager;

	public bool isMoveCheckpoint;

	public bool isUpDownCheckpoint;

	public bool isDashCheckpoint;



	void Start () {

		

	}

	

	void OnTriggerEnter(Collider other) {

		// Flags are tested in order, so only the first one set reports.
		if(other.tag=="Pick" && isMoveCheckpoint) { 

			tutManager.completeMove ();

		} else if(other.tag=="Pick" && isUpDownCheckpoint) { 

			tutManager.completeUpDown ();

		} else if(other.tag=="Pick" && isDashCheckpoint) { 

			tutManager.completeDash ();

		}

	}

}
