using UnityEngine;
using System;

public class RandomSharkSpawner : MonoBehaviour {

	public GameObject[] SharkPoints; //position 0 im right 1 im left
	public GameObject SharkToSpawn;
	public PathManager[] paths;

	// Use this for initialization
	void Start () {
		
		UnityEngine.Random.seed = System.DateTime.Now.Millisecond;
		// The int range leaves out its maximum, so this gives 0 or 1, picking a side; index 0 is
		// the right point, 1 the left.
		int num = UnityEngine.Random.Range(0, 2);

		SharkToSpawn.transform.position = SharkPoints[num].transform.position;
		// The spawn point and path share the index, so SharkPoints and paths must be the same
		// length and in the same order.
		SharkToSpawn.GetComponent<hoMove> ().pathContainer = paths[num];
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
