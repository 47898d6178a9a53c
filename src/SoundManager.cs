using UnityEngine;

public class SoundManager : MonoBehaviour {
	public GameObject gameOver;
	// Use this for initialization
	void Start () {
		 
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns off the first two children every frame once the game-over object shows; the object
		// must have at least two children.
		if (gameOver.activeSelf) {
			transform.GetChild(0).transform.gameObject.SetActive(false);
			transform.GetChild(1).transform.gameObject.SetActive(false);

		}
	}
}
