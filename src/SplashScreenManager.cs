/*
 * Plays the named splash movie full screen with hidden controls, then starts loading GameMenu
 * asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenManager : MonoBehaviour {

	public string splashName;
	// Use this for initialization
	void Start () {
		Handheld.PlayFullScreenMovie (splashName, Color.black, FullScreenMovieControlMode.Hidden);
		SceneManager.LoadSceneAsync ("GameMenu");
	}

}
