/*
 * Rewarded-video flow through the MoPub plugin. Start loads a video, the button shows it, and the
 * reward event grants the player a reward through the GameManager.
 */
using UnityEngine;

public class VideoReward : MonoBehaviour
{

	GameManager Gmanager ;

	void OnEnable()
	{
		// Handlers are attached while enabled and removed in OnDisable, so a disabled object does
		// not react to ad events.
		MoPubManager.onRewardedVideoLoadedEvent += OnVideoLoaded_Event;
		MoPubManager.onRewardedVideoFailedEvent += OnVideoFail_Event;
		MoPubManager.onRewardedVideoReceivedRewardEvent += OnVideoComplete_Event;
	}
	
	void OnDisable()
	{
		MoPubManager.onRewardedVideoLoadedEvent -= OnVideoLoaded_Event;
		MoPubManager.onRewardedVideoFailedEvent -= OnVideoFail_Event;
		MoPubManager.onRewardedVideoReceivedRewardEvent -= OnVideoComplete_Event;
	}

	public void ShowVideo_ButtonClick()
	{
		GameConstants.IS_REWARDED_VIDEO_LOADED = true;
		MoPubAds.showRewardVideo(MoPubAds._rewardedOnSkipLevel);
	}
	
	public void OnVideoLoaded_Event (string error)
	{
	}

	public void OnVideoFail_Event(string error)
	{
		Debug.Log ("Failed to load Ad ="+error);
	}
	
	public void OnVideoComplete_Event(MoPubManager.RewardedVideoData RewardedVideoData)
	{
				
		//rewarded 1 life to the player
		Gmanager.rewardPlayer ();
		
		// Requests the next video for a later reward, then resumes time at normal speed.
		MoPubAds.requestRewardVideo(MoPubAds._rewardedOnSkipLevel);
		Time.timeScale = 1;

	}

// Use this for initialization
	void Start () {
		Gmanager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();
		GameConstants.IS_REWARDED_VIDEO_LOADED = false;
		MoPubAds.initializeRewardVideo(MoPubAds._rewardedOnSkipLevel);
		MoPubAds.requestRewardVideo(MoPubAds._rewardedOnSkipLevel);
	}
	

}
