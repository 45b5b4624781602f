/*
 * Grants rewarded-video coins or gems.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// WatchVideoCoins and WatchVideoGems pass a grant method to CytarenSdk.PlayVideo, and that method
/// then awards through VideoWatchedFreeCoinsGems. canPress blocks a second grant until a reward,
/// failure or offline result resets it. whichVideoType records which reward the IronSource watched
/// and failed events act on.
/// </summary>
public class VideoRewardHelper : Singleton<VideoRewardHelper>
{
	public AudioManager audioManager;
	[HideInInspector]
	public bool isLoadingVideo;
	public RewardType lastVideoRewardType = RewardType.Coins;
	public RewardType lastRequestedVideo = RewardType.Coins;
	string videoID = string.Empty;
	bool canPress = true;
	public int whichVideoType = -1;

	void Start()
	{
		PluginInterface.IronSourceInstance.OnRewardedVideoWatched += VideoWatchedFreeCoinsGems;
		PluginInterface.IronSourceInstance.OnRewardedVideoFailed += NoVideoAvailableFreeCoinsGems;
	}

	/// <summary>
	/// 加免费金币
	/// </summary>
	public void WatchVideoCoins(){
		CytarenSdk.PlayVideo (AddCoinsByAd);
		Debug.Log ("加金币");
	}
	void AddCoinsByAd () {
		// If canPress is false the request is dropped, which stops repeated grants while one is in
		// progress.
		if (canPress) {
			canPress = false;
			lastRequestedVideo = RewardType.Coins;
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
				whichVideoType = 2;
				Debug.Log ("Video reward: Showing video coins");
				// The reward is granted here directly, with an empty id.
				VideoWatchedFreeCoinsGems (string.Empty);
            }
            else
            {
                // Going offline releases the guard, and the dialog is shown only when no other
                // dialog is open.
                canPress = true;
                if (!AVMsgBox.IsShowingDialog())
                {
                    AVMsgBox.Show("Video Advert", "No Internet Connection", AVMsgBoxType.OK);
                }
            }
        }
    }
    void AddGemsByAd () {
        if (canPress) {
			canPress = false;
            lastRequestedVideo = RewardType.Gems;
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                whichVideoType = 3;
                Debug.Log ("Video reward: Showing video gems");
				VideoWatchedFreeCoinsGems (string.Empty);
            }
            else
            {
                canPress = true;
                if (!AVMsgBox.IsShowingDialog())
                {
                    AVMsgBox.Show("Video Advert", "No Internet Connection", AVMsgBoxType.OK);
                }
            }
        }
    }

    /// <summary>
    /// 加钻石
    /// </summary>
    public void WatchVideoGems(){
		CytarenSdk.PlayVideo (AddGemsByAd);
		Debug.Log ("加钻石");
	}

	/// <summary>
	/// 视频观看完成
	/// </summary>
	/// <param name="videoID">Video I.</param>
	void VideoWatchedFreeCoinsGems (string videoID) {
		// Any other type, such as the initial -1, grants nothing and leaves canPress unchanged. An
		// IronSource watched event repeats whichever reward type was set last.
		if (whichVideoType == 2 || whichVideoType == 3) {
			audioManager.PlayVideoRewardSound ();
			string whatReward = "nothing";

			if (whichVideoType == 2) {
				int coinsAmount = 1000;
				// Coins get their own save before SaveAll, while gems rely on SaveAll alone.
				SaveData.Coins += coinsAmount;
				SaveData.SaveCoins ();
				whatReward = coinsAmount + " 金币";
			} else if (whichVideoType == 3) {
				SaveData.Gems++;
				whatReward = " 1 钻石";
			}
			SaveData.SaveAll ();

			string rewardText = "你获得 " + whatReward;
			AVMsgBox.Show ("Video Advert", rewardText, AVMsgBoxType.OK);

            canPress = true;
		}
	}

   /// <summary>
   /// 无视频
   /// </summary>
   /// <param name="videoID">Video I.</param>
	void NoVideoAvailableFreeCoinsGems (string videoID) {
		if (whichVideoType == 2) {
			AVMsgBox.Show ("Video Advert", "No Video Available", AVMsgBoxType.OK);
		} else if (whichVideoType == 3) {
			AVMsgBox.Show ("Video Advert", "No Video Available", AVMsgBoxType.OK);
		}
		// Resets outside the type check, so any failure event reopens requests.
		canPress = true;
	}

	void CloseVideoWatchedBox () {}

	public IEnumerator SetVideoLoadingScreen () {
		return null;
	}

	public void DisableVideoLoadingScreen () {
	}
}
