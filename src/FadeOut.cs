using UnityEngine;

using UnityEngine.UI;
using HutongGames.PlayMaker;

public class FadeOut : MonoBehaviour {

	// Use this for initialization
	void Start () {
        FadeFromBlack();

	}

    void FadeFromBlack()
    {
        GetComponent<Image>().color = Color.black;
        // CrossFadeAlpha starts from the renderer's current alpha, so it is forced to 1 first.
        GetComponent<CanvasRenderer>().SetAlpha(1.0f);
        GetComponent<Image>().CrossFadeAlpha(0, 2.0f, false);
    }

	// Update is called once per frame
	void Update () {
	    
	}
}
