/*
 * Drives Momoyu-plugin ads: full video, two interstitial kinds chosen at random, rewarded video
 * and a bottom banner, all through native calls when MOMOYU is selected. Each ad kind except
 * rewarded video has its own static timestamp and an unscaled-seconds cooldown. The cooldown is
 * shorter when CytarenSdk.serviceAdStatus is 4. The banner cooldown runs from the moment the
 * banner was closed, which callers record through UpdateLastClosedBannerTime.
 */
using UnityEngine;
using System;

public class Momoyu
{
    /// <summary>
    /// Each negative start equals its default cooldown, so the first interstitial, full video and
    /// banner can appear right away.
    /// </summary>
    static float last_interstitial_time = -300;
    // 默认值 一开始就使其可以显示
    public static float last_closed_banner_time = -180;

    static float last_fullVideo_time = -180;

    public static bool IsNormal
    {
        get
        {
            // 1:竞价量;2:正常刷量;3:平测;4低频场景冷却时间  Normal Frequant
            return CytarenSdk.serviceAdStatus == 1 || CytarenSdk.serviceAdStatus == 3;
        }
    }

    public static bool IsFrequant
    {
        get { return CytarenSdk.serviceAdStatus == 4; }
    }

    public static void getServiceId()
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
        {
            CytarenSdk.serviceId = CytarenSdk.UnityJo.CallStatic<string>("getServiceId");
        }
    }

    // 全屏
    public static void PlayFullVideo()
    {
        if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
        {
            // The stamp is set before the isShowGameAd and platform checks, so even a call that
            // quits or runs off Android starts the cooldown.
            last_fullVideo_time = Time.unscaledTime;
            CytarenSdk.LogD("PlayFullVideo(Momoyu)");
            CytarenSdk.SimAdsStatus("FullVideo", true);
            if (!CytarenSdk.isShowGameAd)
            {
                Application.Quit();
                return;
            }
            
            if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
            {
                CytarenSdk.UnityJo.CallStatic("playFullVideo");
            }
        }

    }

    // 激励
    static void PlayRewardVideo()
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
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
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
        {
            CytarenSdk.videoComplete = _delegateEvent;
            PlayRewardVideo();
        }
    }

    /// <summary>
    /// Status 1 or 3 keeps the defaults; status 4 cuts interstitials from 300 to 60 and full video
    /// and banner from 180 to 30.
    /// </summary>
    static int interLimitTime
    {
        get
        {
            int min = 300;
            if (IsNormal)
            {
                min = 300;
            }
            if (IsFrequant)
            {
                min = 60;
            }
            return min;
        }
    }

    static int fullScreenLimitTime
    {
        get
        {
            int min = 180;
            if (IsNormal)
            {
                min = 180;
            }
            if (IsFrequant)
            {
                min = 30;
            }
            return min;
        }
    }

    static int bannerLimitTime
    {
        get
        {
            int min = 180;
            if (IsNormal)
            {
                min = 180;
            }
            if (IsFrequant)
            {
                min = 30;
            }
            return min;
        }
    }

    // 插屏
    public static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(Momoyu)");
        CytarenSdk.SimAdsStatus("Interstitial", true);
        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
        {
            CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
        }
    }

    public static void ShowInterstitial()
    {
        if (Time.unscaledTime - last_interstitial_time > interLimitTime)
        {
            // Random.Range with ints excludes the top, giving 0 to 99, so each interstitial kind
            // has a 50% chance. The stamp is set for either kind.
            int rand = UnityEngine.Random.Range(0, 100);
            if (rand < 50)
            {
                ShowInter();
            }
            else
            {
                ShowNewInterstitial(); 
            }
            last_interstitial_time = Time.unscaledTime;
        }
    }

    // 插屏2
    public static void ShowNewInterstitial()
    {
        CytarenSdk.LogD("NewInterstitial(Momoyu)");
        CytarenSdk.SimAdsStatus("NewInterstitial", true);
        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds && CytarenSdk.Instance.CurrentSdkType == AdSdkType.MOMOYU)
        {
            CytarenSdk.UnityJo.CallStatic("showNewInterstitialAd");
        }
    }

    // 底部Banner
    public static void ShowBanner(int offset)
    {
        // This compares with the last close, not the last show. In status 4, a close at 500 blocks
        // calls at 520 and allows them from just after 530.
        if (Time.unscaledTime - last_closed_banner_time > bannerLimitTime)
        {
            // There is no Android check here, unlike the other native calls.
            if (CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MOMOYU)
                return;

            // The offset is passed as an object array so it goes to the Java method as its single
            // argument.
            object[] para = new object[1];
            para[0] = offset;
            CytarenSdk.UnityJo.CallStatic("showBanner", para);
        }
    }

    public static void UpdateLastClosedBannerTime()
    {
        Debug.Log("********* UpdateLastClosedBannerTime");
        last_closed_banner_time = Time.unscaledTime;
    }
}
