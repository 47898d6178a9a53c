using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EnemyTests : Play
{
	static Image Health { get { return Find("HealthBar").GetComponent<Image>(); } }

	[Fact]
	public void DiverLeavesItsPathChasesThenShootsEveryTwoSeconds()
	{
		Game();
		Run("touch Harpoon BlueShark");
		Assert.Null(Find("Diver").GetComponent<hoMove>());
		Run("wait 1");
		Assert.Equal(70, Find("Diver").transform.position.z, 1);
		Run("wait 0.4");
		Assert.Equal(1, Health.fillAmount);
		Run("wait 2");
		Assert.Equal(0.85f, Health.fillAmount, 3);
	}

	[Fact]
	public void EnemySharkStartsAtASpawnPointAndHitsAtOnceInRange()
	{
		Game();
		var enemy = Find("EnemyShark");
		var side = enemy.transform.position.x > 0 ? "Right" : "Left";
		Assert.Equal(Find(side + "Point").transform.position.x, enemy.transform.position.x);
		Assert.Same(Find(side + "Path").GetComponent<PathManager>(), enemy.GetComponent<hoMove>().pathContainer);
		Run("touch Jaws BlueShark", "wait 1.6");
		Assert.Equal(0.75f, Health.fillAmount, 3);
		Assert.True(Find("Jaws").GetComponent<AudioSource>().isPlaying);
		Run("wait 2");
		Assert.Equal(0.5f, Health.fillAmount, 3);
	}

	[Fact]
	public void HammerHeadTakesLessDamageAndNoOneHitsADeadShark()
	{
		Run("wait 0.1");
		GameConstants.buyHammerHead();
		Run("click Store Forward", "click Menu directGamePlay", "wait 0.1");
		Find("Harpoon").GetComponent<ScubaHunter>().hitShark();
		Assert.Equal(0.95f, Health.fillAmount, 3);
		Find("Jaws").GetComponent<SharkEnemyAttacker>().hitShark();
		Assert.Equal(0.8f, Health.fillAmount, 3);
		HealthScript.isDead = true;
		Run("touch Jaws HammerHead", "touch Harpoon HammerHead", "wait 4");
		Assert.Equal(0.8f, Health.fillAmount, 3);
	}

	[Fact]
	public void ReviveCountsDownInRealTimeOnceAndTheVideoRevives()
	{
		Game();
		Health.fillAmount = 0;
		Run("wait 0.02");
		Assert.True(Active("RevivePanel"));
		Assert.Equal("5", Text("ReviveCounter"));
		Assert.Equal(0, Time.timeScale);
		Run("wait 1");
		Find("GameManager").GetComponent<GameManager>().reviveScreenPanel();
		Assert.Equal("4", Text("ReviveCounter"));
		Find("HungerBar").GetComponent<Image>().fillAmount = 0.3f;
		var printed = Run("click WatchVideo ShowVideo_ButtonClick");
		Assert.Contains("rewarded video: loaded", printed);
		Assert.Equal(1, Health.fillAmount);
		Assert.Equal(1, Fill("HungerBar"));
		Assert.False(Active("RevivePanel") || Active("LosePanel"));
		Assert.Equal(1, Time.timeScale);
		Run("wait 5.5");
		Assert.False(Active("LosePanel"));
	}

	[Fact]
	public void WithoutTheVideoTheLoseScreenFollowsAndNoThanksStopsTheCountdown()
	{
		Game();
		Health.fillAmount = 0;
		Run("wait 6.2");
		Assert.True(Active("LosePanel"));
		Run("click GameManager Restart", "wait 0.1");
		Health.fillAmount = 0;
		Run("wait 1.02", "click GameManager NoThanksPressed", "wait 6");
		Assert.Equal("4", Text("ReviveCounter"));
		Assert.False(Active("LosePanel"));
	}

	[Fact]
	public void LoseScreenShowsTheRunAndRatingOnTheThirdPlay()
	{
		Game();
		Run("click GameManager Restart", "wait 0.1", "click GameManager Restart", "wait 0.1");
		Run("touch BlueSharkMouth Fish1", "touch BlueSharkMouth Turtle1", "wait 1.5");
		Health.fillAmount = 0;
		var printed = Run("wait 6.2");
		Assert.True(Active("LosePanel"));
		Assert.Contains("ads: show gameplay ad", printed);
		Assert.Contains("ads: show banner", printed);
		Assert.Equal("1", Text("LosePanel.Fish"));
		Assert.Equal("1", Text("LosePanel.Turtle"));
		Assert.Equal("0", Text("LosePanel.Scuba"));
		Assert.Equal(Text("CoinsCount"), Text("LosePanel.Total"));
		Assert.True(Active("RateUsPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayedTimes"));
		Assert.False(Active("MusicTrack") || Active("AmbientTrack"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseAndMissionButtonsFreezeAndResumeTime()
	{
		Game();
		Run("click GameManager Pause");
		Assert.True(Active("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Run("click GameManager Resume");
		Assert.False(Active("PausePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Run("click GameManager ShowMissionBtnPress");
		Assert.Equal(0, Time.timeScale);
		Run("click GameManager completeMissionOk");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HomeAndRestartButtonsLoadTheirScenes()
	{
		Game();
		foreach (var button in new[] { "GameManager Home", "PausePanel Home" })
		{
			Run("click GameManager Pause");
			var printed = Run("click " + button, "wait 0.02");
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("GameMenu", Scene());
			Assert.Equal(button.StartsWith("Pause"), printed.Contains("ads: show gameplay ad"));
			Run("click Menu directGamePlay", "wait 0.02");
		}
		foreach (var button in new[] { "GameManager Restart", "PausePanel Restart" })
		{
			int played = PlayerPrefs.GetInt("PlayedTimes");
			Run("click GameManager Pause", "click " + button, "wait 0.02");
			Assert.Equal("Underwater_Shark", Scene());
			Assert.Equal(played + 1, PlayerPrefs.GetInt("PlayedTimes"));
		}
	}

	[Fact]
	public void ObjectiveShowsForFiveSecondsIgnoringTaps()
	{
		Game();
		Run("click GameManager ShowObjective");
		Assert.Equal(50, Find("ObjectivePanel").transform.position.y);
		Run("wait 1", "click GameManager ShowObjective", "wait 4.1");
		Assert.Equal(-49, Find("ObjectivePanel").transform.position.y);
		Run("wait 0.4", "click GameManager ShowObjective", "wait 0.6");
		Assert.Equal(50, Find("ObjectivePanel").transform.position.y);
	}

	[Fact]
	public void CameraLockSwapsTheCameraOnEachTap()
	{
		Game();
		Assert.StartsWith("CameraLock active off=VehicleCameraController pos=", Run("show CameraLock"));
		Assert.StartsWith("CameraLock active off=FollowTargetCamera pos=", Run("click GameManager CameraLock_Unlock", "show CameraLock"));
		Assert.StartsWith("CameraLock active off=VehicleCameraController pos=", Run("click GameManager CameraLock_Unlock", "show CameraLock"));
	}
}
