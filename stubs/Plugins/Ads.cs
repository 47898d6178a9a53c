// Stand-in for the ad services: the interstitial/banner manager and MoPub rewarded video. No ad network here: each call prints what it was asked to do.
using System;
using UnityEngine;

public class AndroidStoreManager
{
	static AndroidStoreManager instance;
	public static AndroidStoreManager GetInstance() { return instance ?? (instance = new AndroidStoreManager()); }
	public void LoadMainMenuAds() { Console.WriteLine("ads: load main menu ads"); }
	public void ShowMainMenuAd() { Console.WriteLine("ads: show main menu ad"); }
	public void LoadGamePlayAds() { Console.WriteLine("ads: load gameplay ads"); }
	public void ShowGamePlayAd() { Console.WriteLine("ads: show gameplay ad"); }
	public void ShowBanner() { Console.WriteLine("ads: show banner"); }
}

public static class MoPubManager
{
	public class RewardedVideoData { }

	public static event Action<string> onRewardedVideoLoadedEvent;
	public static event Action<string> onRewardedVideoFailedEvent;
	public static event Action<RewardedVideoData> onRewardedVideoReceivedRewardEvent;

	internal static void Loaded(string adUnitId) { onRewardedVideoLoadedEvent?.Invoke(adUnitId); }
	internal static void Failed(string error) { onRewardedVideoFailedEvent?.Invoke(error); }
	internal static void Rewarded() { onRewardedVideoReceivedRewardEvent?.Invoke(new RewardedVideoData()); }
}

/// <summary>A requested video is ready to show once; showing it rewards, showing one never requested fails.</summary>
public static class MoPubAds
{
	public static string _rewardedOnSkipLevel = "rewarded-skip-level";
	static readonly System.Collections.Generic.HashSet<string> ready = new System.Collections.Generic.HashSet<string>();

	public static void initializeRewardVideo(string adUnitId) { Console.WriteLine("rewarded video: initialize " + adUnitId); }

	public static void requestRewardVideo(string adUnitId)
	{
		// The MoPub SDK loads over the network and reports later. Here a request is ready at once
		// and raises the loaded event before returning.
		ready.Add(adUnitId);
		Console.WriteLine("rewarded video: loaded " + adUnitId);
		MoPubManager.Loaded(adUnitId);
	}

	public static void showRewardVideo(string adUnitId)
	{
		if (ready.Remove(adUnitId))
		{
			Console.WriteLine("rewarded video: shown " + adUnitId + ", reward given");
			MoPubManager.Rewarded();
		}
		else
		{
			Console.WriteLine("rewarded video: none loaded for " + adUnitId);
			MoPubManager.Failed("no video loaded for " + adUnitId);
		}
	}
}
