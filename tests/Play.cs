using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's host on a fresh install and drives it with the example's commands.</summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Physics.gravity = new Vector3(0, -9.81f, 0);
		GameManager.openSharkSelection = false;
		started = Printed(Host.Start);
	}

	/// <summary>What the host printed as it started.</summary>
	protected readonly string started;

	protected static string Printed(Action action)
	{
		var before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected static string Run(params string[] lines)
	{
		return Printed(() => { foreach (var line in lines) Host.Do(line); });
	}

	protected static GameObject Find(string name) { return Host.Find(name); }
	protected static float Fill(string name) { return Find(name).GetComponent<Image>().fillAmount; }
	protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }
	protected static bool Active(string name) { return Find(name).activeInHierarchy; }
	protected static string Scene() { return SceneManager.GetActiveScene().name; }

	/// <summary>Seeds the engine's random numbers so that SpawnManager's next roll of 0..114 falls in [low, high).</summary>
	protected static void NextRoll(int low, int high)
	{
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.seed = seed;
			int roll = UnityEngine.Random.Range(0, 115);
			if (roll >= low && roll < high) { UnityEngine.Random.seed = seed; return; }
		}
	}

	/// <summary>The spawner's boat, on a roll seeded onto the boat's share, started by a frame.</summary>
	protected static void SpawnBoat()
	{
		NextRoll(90, 115);
		Find("GameManager").GetComponent<SpawnManager>().spawnBoat();
		Run("wait 0.02");
	}

	/// <summary>Into gameplay from the menu; with tutorialDone, as on a later play.</summary>
	protected static string Game(bool tutorialDone = true)
	{
		Run("wait 0.1");
		if (tutorialDone) PlayerPrefs.SetInt("isTutorialDone", 1);
		return Run("click Menu directGamePlay", "wait 0.1");
	}
}
