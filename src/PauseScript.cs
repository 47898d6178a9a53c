/*
 * Pause-menu buttons: each resumes normal time, asks the store manager to show an ad, then loads a
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	public void Home(){
		Time.timeScale = 1;
		AndroidStoreManager.GetInstance ().ShowGamePlayAd ();
		SceneManager.LoadScene ("GameMenu");
	}

	public void Restart(){
		Time.timeScale = 1;
		AndroidStoreManager.GetInstance ().ShowGamePlayAd ();
		// Loading the active scene by name restarts the current level.
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
}
