/*
 * Sends full-screen, interstitial and rewarded video requests to a native Android plugin through
 * static calls on CytarenSdk.UnityJo. A call reaches the plugin only on Android, with ads enabled
 * and this SDK type selected. Cooldowns in unscaled seconds limit each kind, and their lengths
 * depend on CytarenSdk.serviceAdStatus being 3 or 4. The cooldowns are kept in static timestamps
 * shared by every caller. When CytarenSdk.isShowGameAd is false, the full-video and interstitial
 * paths quit the application instead.
 */
using UnityEngine;
using System;

public class Ersansan
{
    /// <summary>
    /// While false, CheckShowInterSanfenZhong returns at once.
    /// </summary>
    public static bool requireThreeMinutes = false;

    public static bool IsPingCeZhong
    {
        get { return CytarenSdk.serviceAdStatus == 3; }
    }

    public static bool IsPingCeOver
    {
        get { return CytarenSdk.serviceAdStatus == 4; }
    }

    public static void getServiceId() {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            CytarenSdk.serviceId = CytarenSdk.UnityJo.CallStatic<string>("getServiceId");
        }
    }

    // 全屏
    static void PlayFullVideo()
    {
        CytarenSdk.LogD("PlayFullVideo(233)");
        // Logging and status reporting come before the isShowGameAd check, so they run even when
        // the app then quits or is not on Android.
        CytarenSdk.SimAdsStatus("FullVideo", true);
        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            CytarenSdk.UnityJo.CallStatic("playFullVideo");
        }
    }

    // 激励
    static void PlayRewardVideo()
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            if (!CytarenSdk.isShowGameAd)
            {
                Application.Quit();
                return;
            }
            CytarenSdk.UnityJo.CallStatic("playVideo");
        }
    }

    public static void PlayVideo(Action _delegateEvent)
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            // The callback is stored on CytarenSdk before the native call; PlayVideoTime later
            // overwrites it with null.
            CytarenSdk.videoComplete = _delegateEvent;
            PlayRewardVideo();
        }
    }

    public static void PlayVideoTime()
    {
        // A zero stamp means no rewarded video yet, so the first call always passes; a video at
        // 100 blocks further calls until 280.
        if (Time.unscaledTime - last_reward_video_time < 180 && last_reward_video_time != 0)
        {
            return;
        }
        // The stamp is set before the platform check, so a call made off Android still uses up the
        // 180-second window.
        last_reward_video_time = Time.unscaledTime;
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            CytarenSdk.videoComplete = null;
            PlayRewardVideo();
        }
    }

    /// <summary>
    /// Starting at -60 lets the first interstitial pass as soon as unscaled time is above zero.
    /// </summary>
    private static float last_interstitial_time = -60f;

    /// <summary>
    /// Later checks win: the limit is 60 by default and in status 3, and 10 in status 4; the
    /// full-video limit below is 60, 90 and 10.
    /// </summary>
    static int interLimitTime
    {
        get
        {
            int min = 60;
            if (IsPingCeZhong)
            {
                min = 60;
            }
            if (IsPingCeOver)
            {
                min = 10;
            }
            return min;
        }
    }

    static int fullScreenLimitTime
    {
        get
        {
            int min = 60;
            if (IsPingCeZhong)
            {
                min = 90;
            }
            if (IsPingCeOver)
            {
                min = 10;
            }
            return min;
        }
    }

    static float last_reward_video_time = 0;
    static float last_fullVideo_time = 0;
    static float last_inter_fullVideo_time = 0;

    // 插屏
    public static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(233)");
        CytarenSdk.SimAdsStatus("Interstitial", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
        {
            CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
        }
    }

    public static void ShowInterstitial()
    {
        // Full video takes priority, and an interstitial is tried only while the full-video
        // cooldown runs. In status 4, a full video at 95 and a call at 100 give 5, which is not
        // above 10, so an interstitial shows if its own last one is more than 10 s old.
        if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
        {
            PlayFullVideo();
            last_fullVideo_time = Time.unscaledTime;
        }
        else if (Time.unscaledTime - last_interstitial_time > interLimitTime)
        {
            ShowInter();
            last_interstitial_time = Time.unscaledTime;
        }
    }


    public static void PlayFullVideoTime()
    {
        // The test flag lets the cooldown, log and status report run under another SDK, but the
        // native call still needs the real SDK type.
        if (CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN || CytarenSdk.Instance.TEST_ERSANSAN)
        {
            if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
            {
                CytarenSdk.LogD("PlayFullVideoTime(233)");
                CytarenSdk.SimAdsStatus("FullVideo", true);
                last_fullVideo_time = Time.unscaledTime;
                if (!CytarenSdk.isShowGameAd)
                {
                    Application.Quit();
                    return;
                }
                if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN)
                {
                    CytarenSdk.UnityJo.CallStatic("playFullVideo");
                }
            }
        }
    }

    public static void CheckShowInterSanfenZhong()
    {
        // 只有满足3分钟才继续
        if (!requireThreeMinutes)
        {
            return;
        }

        // 只有平测结束才展示
        if (!IsPingCeOver)
        {
            return;
        }

        int limitTime = 180;
        if (Time.unscaledTime - last_inter_fullVideo_time < limitTime)
        {
            return;
        }
        last_inter_fullVideo_time = Time.unscaledTime;
        // This bypasses last_fullVideo_time, so it keeps its own 180-second window, which starts
        // at zero.
        PlayFullVideo();
    }
}
