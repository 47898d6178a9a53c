using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Play
{
	static SharkEater Eater { get { return Find("BlueSharkMouth").GetComponent<SharkEater>(); } }
	static Image Hunger { get { return Find("HungerBar").GetComponent<Image>(); } }
	static int Label { get { return int.Parse(Text("CoinsCount")); } }

	[Fact]
	public void EachGameplayLoadCountsReportsLoadsAdsAndTurnsControlsOnLater()
	{
		Run("wait 0.1");
		var printed = Run("click Menu directGamePlay", "wait 1.1");
		Assert.Contains("analytics: progression Start World1/Stage1/LevelProgress", printed);
		Assert.Contains("ads: load gameplay ads", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayedTimes"));
		Assert.False(Active("Controls"));
		Run("wait 0.12");
		Assert.True(Active("Controls"));
		Run("click GameManager Restart", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("PlayedTimes"));
	}

	[Fact]
	public void EatingAFishFillsHungerCountsAndPaysTheLabelAndSavedCoinsTogether()
	{
		Game(false);
		Hunger.fillAmount = 0.5f;
		int saved = GameConstants.getMoney();
		Run("touch BlueSharkMouth Fish1", "wait 1");
		Assert.Null(Find("Fish1"));
		Assert.Equal(0.6f, Hunger.fillAmount, 3);
		Assert.True(Active("Points"));
		Assert.Equal("+10%", Find("Points").GetComponent<TextMesh>().text);
		Assert.True(Find("BlueSharkBody").GetComponent<Animator>().GetBool("Attack"));
		Assert.Equal(1, Eater.Fishes_Eaten);
		Assert.Equal(1, MissionsManager.FishEaten);
		Assert.Contains(Label, new[] { 0, 10 });
		Assert.Equal(saved + Label, GameConstants.getMoney());
		Run("wait 1");
		Assert.False(Active("Points"));
	}

	void Eat(string prey, float gain, string popup, params int[] coins)
	{
		Hunger.fillAmount = 0.05f;
		int label = Label, saved = GameConstants.getMoney();
		var eaten = Find(prey);
		Run("touch BlueSharkMouth " + prey, "wait 1.5");
		Assert.True(eaten == null);
		Assert.Equal(0.05f + gain, Hunger.fillAmount, 3);
		Assert.Equal(popup, Find("Points").GetComponent<TextMesh>().text);
		Assert.Contains(Label - label, coins);
		Assert.Equal(saved + Label - label, GameConstants.getMoney());
		Run("wait 1");
	}

	[Fact]
	public void TurtleTunaAndDiverGiveTheirOwnGainPopupAndCoins()
	{
		Game(false);
		Eat("Turtle1", 0.2f, "+20%", 0, 20);
		Assert.Equal(1, Eater.Turtles_Eaten);
		Eat("Tuna1", 0.3f, "+30%", 0, 30);
		Assert.Equal(1, Eater.Fishes_Eaten);
		Assert.Equal(1, MissionsManager.FishEaten);
		Run("move Diver 0 300 16");
		Eat("Diver", 0.9f, "+90%", 500);
		Assert.Equal(1, Eater.Scuba_Eaten);
		Assert.Equal(1, MissionsManager.ScubaEaten);
	}

	[Fact]
	public void ASecondBiteInTheWindowCountsAndFillsWithoutCoins()
	{
		Game(false);
		Hunger.fillAmount = 0.5f;
		Run("touch BlueSharkMouth Fish1", "touch BlueSharkMouth Fish2", "wait 1.3");
		Assert.Null(Find("Fish2"));
		Assert.Equal(2, Eater.Fishes_Eaten);
		Assert.Equal(0.7f, Hunger.fillAmount, 3);
		Assert.Contains(Label, new[] { 0, 10 });
	}

	[Fact]
	public void HungerDrainsOutsideTheTutorialWarnsOnceAndStartsTheReviveCountdown()
	{
		Game(false);
		Run("wait 1");
		Assert.Equal(1, Hunger.fillAmount);
		Run("click GameManager Restart", "wait 0.1");
		float before = Hunger.fillAmount;
		Run("wait 1");
		Assert.Equal(before - 0.08f, Hunger.fillAmount, 3);
		Hunger.fillAmount = 0.29f;
		Run("wait 0.1");
		Assert.True(Active("DeathWarning"));
		Run("wait 3");
		Assert.False(Active("DeathWarning"));
		Hunger.fillAmount = 0.2f;
		Run("wait 0.1");
		Assert.False(Active("DeathWarning"));
		Run("wait 3");
		Assert.True(Active("RevivePanel"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void HittingABoatSinksItInStagesAndPaysOnce()
	{
		Game();
		int saved = GameConstants.getMoney();
		SpawnBoat();
		Run("hit Boat(Clone) BlueShark", "hit Boat(Clone) BlueShark");
		Assert.False(Find("Boat(Clone)").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Active("BoatSplash"));
		Assert.Equal(Find("Boat(Clone)").transform.position, Find("BoatSplash").transform.position);
		Assert.Equal(250, Label);
		Assert.Equal(saved + 250, GameConstants.getMoney());
		Assert.Equal(1, MissionsManager.BoatsDestroyed);
		Run("wait 3.9");
		Assert.False(Active("BoatWreck"));
		Run("wait 0.2");
		Assert.True(Active("BoatWreck"));
		Assert.False(Active("BoatSmoke"));
		Run("wait 4");
		Assert.True(Active("BoatSmoke"));
	}

	[Fact]
	public void GameOverBanksTheRun()
	{
		Game();
		SpawnBoat();
		Run("hit Boat(Clone) BlueShark");
		int saved = GameConstants.getMoney();
		var printed = Run("click BlueSharkMouth GameOver");
		Assert.True(Find("BlueSharkBody").GetComponent<Animator>().GetBool("Death"));
		Assert.True(Active("LosePanel"));
		Assert.Equal("250", Text("TotalCoins"));
		Assert.Equal(saved + 250, GameConstants.getMoney());
		Assert.False(Find("BlueShark").GetComponent<HelicopterController>().enabled);
		Assert.Contains("ads: show gameplay ad", printed);
		Assert.Contains("analytics: resource Source 250 Coin Gold/1", printed);
		Assert.Contains("analytics: progression Complete World1/Stage1/LevelProgress score 500", printed);
		Find("HealthBar").GetComponent<Image>().fillAmount = 0;
		printed = Run("wait 0.2");
		Assert.Equal(1, printed.Split("ads: show gameplay ad").Length - 1);
		Assert.True(HealthScript.isDead);
	}
}
