using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
	static string EatFiveFish()
	{
		return Run("touch BlueSharkMouth Fish1", "touch BlueSharkMouth Fish2", "touch BlueSharkMouth Fish3", "touch BlueSharkMouth Tuna1", "touch BlueSharkMouth Tuna2", "wait 2.1");
	}

	[Fact]
	public void FirstRunSetsTheFirstGoalsAndALaterStartKeepsProgress()
	{
		Run("wait 1.1");
		Assert.Equal(new[] { 5, 5, 3, 1, 30 }, new[] { GameConstants.GetTotalFish(), GameConstants.GetTotalTurtles(), GameConstants.GetTotalBoat(), GameConstants.GetTotalScuba(), GameConstants.GetTotalMinutes() });
		Assert.Equal(new[] { "100", "50", "10", "100", "100" }, new[] { Text("Missions.CollectButtonFishTxt"), Text("Missions.CollectButtonTurtleTxt"), Text("Missions.CollectButtonBoatsTxt"), Text("Missions.CollectButtonScubaTxt"), Text("Missions.CollectButtonMinutesTxt") });
		PlayerPrefs.SetInt("FishesEaten", 2);
		Host.Start();
		Run("wait 1.2");
		Assert.Equal("2/5", Text("Missions.fishesEatenTxt"));
		Run("wait 0.2");
		Assert.Equal("2/5", Text("MissionScreen.fishesEatenTxt"));
		Assert.Equal(1, GameConstants.GetFishMissionDone());
	}

	[Fact]
	public void ProgressCountsAndAReachedGoalFreezesWithOnePopup()
	{
		Game();
		SpawnBoat();
		Run("hit Boat(Clone) BlueShark", "wait 1");
		Assert.Equal("1/3", Text("Missions.boatsEatenTxt"));
		Assert.Equal("Destroy 3 Fishing Boats", Text("Missions.boatsMissionTxt"));
		Assert.Equal(1 / 3f, Fill("Missions.sliderBoatsEaten"), 3);
		Assert.Equal("1/30", Text("Missions.minutesPlayedTxt"));
		var printed = EatFiveFish();
		Assert.Contains("ads: show gameplay ad", printed);
		Assert.True(Active("MissionCompletePanel"));
		Assert.Equal("Congratulations !! Eat 5 Fishes Completed", Text("Missions.MissionCompleteText"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("5/5", Text("Missions.fishesEatenTxt"));
		Assert.True(Find("Missions.CollectButtonFish").GetComponent<Button>().interactable);
		Assert.Equal(5, PlayerPrefs.GetInt("CanIncFish"));
		Find("MissionCompletePanel").SetActive(false);
		Run("click GameManager completeMissionOk", "wait 2", "click GameManager Restart", "wait 1.1");
		Assert.False(Active("MissionCompletePanel"));
		Assert.Equal("5/5", Text("Missions.fishesEatenTxt"));
	}

	[Fact]
	public void CollectPaysTheStoredRewardRaisesTheGoalAndCountsAgain()
	{
		Game();
		EatFiveFish();
		int coins = GameConstants.getMoney();
		Run("click GameManager completeMissionOk", "click Missions CollectFishMission");
		Assert.Equal(coins + 100, GameConstants.getMoney());
		Assert.Equal(10, GameConstants.GetTotalFish());
		Assert.Equal("125", Text("Missions.CollectButtonFishTxt"));
		Assert.Equal("0/10", Text("Missions.fishesEatenTxt"));
		Assert.False(Find("Missions.CollectButtonFish").GetComponent<Button>().interactable);
		Run("wait 1");
		Assert.Equal("0/10", Text("Missions.fishesEatenTxt"));
		GameConstants.SetTotalMinutes(3);
		Run("wait 1", "click GameManager completeMissionOk", "click Missions CollectMinutesMission", "wait 2");
		Assert.Equal("1/45", Text("Missions.minutesPlayedTxt"));

		PlayerPrefs.SetInt("CanIncScuba", 1);
		Run("click GameManager Home", "wait 1.1");
		coins = GameConstants.getMoney();
		Run("click Missions CollectScubaMission");
		Assert.Equal(coins + 250, GameConstants.getMoney());
		Assert.Equal(3, GameConstants.GetTotalScuba());
		Assert.Equal(300, PlayerPrefs.GetInt("CanIncScuba"));
	}

	[Fact]
	public void MissionScreenMirrorsTheManagerEachSecond()
	{
		Game();
		SpawnBoat();
		Run("touch BlueSharkMouth Fish1", "hit Boat(Clone) BlueShark", "wait 2.3");
		var missions = Find("Missions");
		var manager = missions.GetComponent<MissionsManager>();
		var screen = missions.GetComponent<MissionDataReceiver>();
		foreach (var field in typeof(MissionDataReceiver).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			var own = field.GetValue(screen);
			var source = typeof(MissionsManager).GetField(field.Name)?.GetValue(manager);
			if (own is Text text) Assert.Equal(((Text)source).text, text.text);
			if (own is Image image) Assert.Equal(((Image)source).fillAmount, image.fillAmount);
			if (own is GameObject button) Assert.Equal(((GameObject)source).GetComponent<Button>().interactable, button.GetComponent<Button>().interactable);
		}
		Assert.Equal("1/5", screen.fishesEatenTxt.text);
	}

	[Fact]
	public void QuittingSavesCoinsMissionsAndTheTutorialFlag()
	{
		Game(false);
		SpawnBoat();
		Run("hit Boat(Clone) BlueShark", "wait 1", "quit");
		var saved = File.ReadAllText("PlayerPrefs.txt");
		foreach (var pref in new[] { "Coins=500", "BoatsDestroyed=1", "TotalBoats=3", "isTutorialDone=1" })
			Assert.Contains(pref, saved);
	}

	[Fact]
	public void TimerRollsSecondsIntoMinutesAndSurvivalStopsBehindTheLosePanel()
	{
		Game(false);
		GameConstants.SetTotalMinutes(100);
		Run("wait 61.1");
		Assert.Equal("0:1:1", Text("TimerText"));
		Assert.Equal(61, MissionsManager.SecondsSurvived);
		Find("LosePanel").SetActive(true);
		Run("wait 2");
		Assert.Equal(61, MissionsManager.SecondsSurvived);
	}
}
