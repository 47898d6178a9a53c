/*
 * Awards coins to both the GameConstants total and the CoinsCount text. The text is parsed as an
 * int, raised by the same amount and written back, so it must hold a whole number.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class EconomyManager : MonoBehaviour {

	public Text CoinsCount;

	// Use this for initialization
	void Start () {
	
	}

	public bool CheckProbForCoins(string name){
		

		// Reseeds from the current millisecond, 0 to 999, on every call; a roll above 50 wins, so
		// 73.2 gives a SmallFish 10 coins.
		UnityEngine.Random.seed = System.DateTime.Now.Millisecond;
		float rand = UnityEngine.Random.Range (0.0f, 100.0f);

		if (rand > 50.0f) {
			if (name == "SmallFish") {
				GameConstants.addCoins (10);
				int val = int.Parse (CoinsCount.text);
				val += 10;
				CoinsCount.text = val.ToString ();
			}

			if (name == "Turtle") {
				GameConstants.addCoins (20);
				int val = int.Parse (CoinsCount.text);
				val += 20;
				CoinsCount.text = val.ToString ();
			}
			if (name == "Tuna") {
				GameConstants.addCoins (30);
				int val = int.Parse (CoinsCount.text);
				val += 30;
				CoinsCount.text = val.ToString ();
			}
			// Returns true for any winning roll, even if name matches none of the three.
			return true;
		}
		return false;

	}

	public void ScubaCoins()
	{
		GameConstants.addCoins (500);
		int val = int.Parse (CoinsCount.text);
		val += 500;
		CoinsCount.text = val.ToString ();
	}

	public void BoatCoins()
	{
		GameConstants.addCoins (250);
		int val = int.Parse (CoinsCount.text);
		val += 250;
		CoinsCount.text = val.ToString ();
	}

	public string getTotalCoinsCount()
	{
		string val = CoinsCount.text;
		return val;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
