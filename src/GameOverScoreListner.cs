/*
 * Each time the game-over panel is enabled, fills its score texts with the fish, scuba and turtle
 * counts from the SharkEater on the object tagged mouthEat, and copies the total from TotalCount's
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScoreListner : MonoBehaviour
{
    public SharkEater sharkEat;
    public Text Fish;
    public Text Scuba;
    public Text Turtle;

    public Text Total;
    public Text TotalCount;

    


	// Use this for initialization
	void OnEnable ()
	{
	     sharkEat = GameObject.FindGameObjectWithTag("mouthEat").GetComponent<SharkEater>();
	     int fish = sharkEat.Fishes_Eaten;
        int scuba = sharkEat.Scuba_Eaten;
        int turtle = sharkEat.Turtles_Eaten;

        Fish.text = string.Empty + fish;
        Scuba.text = string.Empty + scuba;
        Turtle.text = string.Empty + turtle;

        Total.text = string.Empty +  TotalCount.text;
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
