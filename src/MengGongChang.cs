/*
 * Forwards interstitial, full-screen and rewarded video requests to the native Android plugin when
 * the selected SDK is MGC. Only full video has a cooldown, a fixed 30 unscaled seconds.
 * Interstitials pass straight through. When CytarenSdk.isShowGameAd is false, the interstitial and
 * full-video paths quit the application.
 */
using System;
using UnityEngine;

public class MengGongChang
{

    /// <summary>
    /// A zero start means PlayFullVideoTime shows nothing until 30 seconds of unscaled time have
    /// passed since startup.
    /// </summary>
    static float last_fullVideo_time = 0;

    static int fullScreenLimitTime
    {
        get
        {
            return 30;
        }
    }

    public  static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(MGC)");

        CytarenSdk.SimAdsStatus("Interstitial", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform == RuntimePlatform.Android
            && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC)
        {
            CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
        }
    }

    /// <summary>
    /// There is no cooldown here, so every call reaches ShowInter.
    /// </summary>
    public static void ShowInterstitial()
    {
        ShowInter();
    }

    public static void PlayFullVideo()
    {
        CytarenSdk.LogD("PlayFullVideo(MGC)");

        CytarenSdk.SimAdsStatus("FullVideo", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC)
        {
            CytarenSdk.UnityJo.CallStatic("playFullVideo");
        }
    }
    // 全屏
    public static void PlayFullVideoTime()
    {
        if (CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC || CytarenSdk.Instance.TEST_MGC)
        {
            if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
            {
                CytarenSdk.LogD("PlayFullVideoTime(MGC)");

                // The log and status report are made here and again inside PlayFullVideo, so each
                // passing call reports twice.
                CytarenSdk.SimAdsStatus("FullVideo", true);

                last_fullVideo_time = Time.unscaledTime;
                PlayFullVideo();
            }
        }
    }

    static void PlayRewardVideo()
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC)
        {
            if (!CytarenSdk.isShowGameAd)
            {
                Application.Quit();
                return;
            }
            // Reached only on Android with ads on and MGC selected, after which isShowGameAd
            // decides between quitting and playing.
            CytarenSdk.UnityJo.CallStatic("playVideo");
        }
    }

    public static void PlayVideo(Action _delegateEvent)
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC)
        {
            CytarenSdk.videoComplete = _delegateEvent;
            PlayRewardVideo();
        }
    }

}
