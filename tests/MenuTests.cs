using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FreshInstallMissionsManagerWritesFirstRunDefaults()
	{
		Run("wait 0.1");
		Assert.Equal(250, GameConstants.getMoney());
		Assert.Equal(5, GameConstants.GetTotalFish());
	}

	[Fact]
	public void SplashPlaysItsMovieThenMenuShowsFirstTime()
	{
		Assert.Equal("Splash", Scene());
		Assert.Contains("movie: SplashMovie.mp4", started);
		Run("wait 0.1");
		Assert.Equal("GameMenu", Scene());
		Assert.True(Active("FirstTime"));
	}

	[Fact]
	public void MenuStartResetsTimeAndOpensSharkPanelOnlyFromSharkSelection()
	{
		Assert.Contains("ads: load main menu ads", Run("wait 0.1"));
		Assert.Equal("250", Text("StoreCoins"));
		Assert.False(Active("SharkPanel"));
		Game(false);
		Run("click GameManager Pause", "click GameManager SharkSelectionPress", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Active("SharkPanel"));
		Assert.False(Active("FirstTime"));
		Run("click Menu directGamePlay", "wait 0.1", "click GameManager Home", "wait 0.1");
		Assert.False(Active("SharkPanel"));
	}

	[Fact]
	public void LinksOpenMoreAppsAndRateUs()
	{
		Run("wait 0.1");
		Assert.Contains("open url: " + GameConstants.MORE_APPS, Run("click Menu MoreApps"));
		Game();
		Assert.Contains("open url: " + GameConstants.RATE_US, Run("click GameManager rateusPress"));
	}

	[Fact]
	public void RemoveAdsIsNotPaidAndRestoreFindsNothing()
	{
		Run("wait 0.1");
		Assert.Contains("billing: com.example.removeads not paid", Run("click Menu RemoveAdsPress"));
		Assert.Contains("billing: restored nothing", Run("click Menu RestorePress"));
	}

	[Fact]
	public void PlayLoadsAtOnceAndLoadTheLevelFillsTheBarFirst()
	{
		Run("wait 0.1", "click Menu directGamePlay");
		Assert.True(Active("LoadingPanel"));
		Run("wait 0.02");
		Assert.Equal("Underwater_Shark", Scene());
		Run("click GameManager Home", "wait 0.1", "click Menu LoadTheLevel");
		Assert.True(Active("LoadingPanel"));
		var bar = Find("LoadingBar").GetComponent<UnityEngine.UI.Slider>();
		Run("wait 0.02");
		Assert.Equal(0.3f, bar.value, 3);
		Run("wait 0.04");
		Assert.Equal(0.9f, bar.value, 3);
		Assert.Equal("GameMenu", Scene());
		Run("wait 0.02");
		Assert.Equal("Underwater_Shark", Scene());
	}

	[Fact]
	public void StorePagesStopAtEitherEnd()
	{
		Run("wait 0.1", "click Store Backward");
		Assert.True(Active("BlueStore"));
		Run("click Store Forward", "click Store Forward");
		Assert.False(Active("BlueStore"));
		Assert.True(Active("HammerStore"));
		Run("click Store Backward", "click Store Backward");
		Assert.True(Active("BlueStore"));
		Assert.False(Active("HammerStore"));
	}

	[Fact]
	public void BuyingHammerHeadNeedsThePriceAndSpendsIt()
	{
		Run("wait 0.1", "click Store Forward", "click Store BuyShark");
		Assert.True(Active("NoMoney"));
		Assert.False(GameConstants.isHammerSharkBought());
		Assert.Equal(250, GameConstants.getMoney());

		GameConstants.addCoins(7000);
		Run("click Store BuyShark");
		Assert.True(GameConstants.isHammerSharkBought());
		Assert.Equal(250, GameConstants.getMoney());
		Assert.Equal("250", Text("StoreCoins"));
		Assert.False(Active("BuyButton") || Active("Lock") || Active("HammerPrice"));
		Assert.Equal("HammerHead", GameStoreManager.selectedShark);
	}

	[Fact]
	public void SelectedSharkIsTheActivePlayer()
	{
		Game();
		Assert.True(Active("BlueShark"));
		Assert.False(Active("HammerHead"));
		GameConstants.buyHammerHead();
		Run("click GameManager Home", "wait 0.1", "click Store Forward", "click Menu directGamePlay", "wait 0.1");
		Assert.True(Active("HammerHead"));
		Assert.False(Active("BlueShark"));
	}

	[Fact]
	public void EscapeShowsExitPanelWithOneAdAndExitQuitsSavingPrefs()
	{
		Run("wait 0.1");
		Assert.Contains("ads: show main menu ad", Run("key Escape", "wait 0.02"));
		Assert.True(Active("ExitPanel"));
		Assert.DoesNotContain("ads:", Run("key Escape", "wait 0.02"));
		Run("click Exit ExitPress");
		Assert.True(Engine.quitRequested);
		Assert.Contains("Coins=250", File.ReadAllText("PlayerPrefs.txt"));
	}
}
