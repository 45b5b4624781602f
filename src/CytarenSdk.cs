/*
 * Routes the game's ad requests by platform and SDK. PlayVideo and the banner and big-native calls
 * check Application.platform first. On Android they then either hand off to the Momoyu, Ersansan
 * or MengGongChang wrapper chosen by CurrentSdkType, or call a static method on the AdBridge Java
 * class. Awake must run before any Android call, since it sets both Instance and UnityJo. A reward
 * video's callback waits in videoComplete until OnVideoComplete arrives.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene's ad SDK object. On Android the calls go to the native plugin of the current SDK;
/// elsewhere SimAdsStatus logs what would have been shown.
/// </summary>
public class CytarenSdk : MonoBehaviour
{
    public static CytarenSdk Instance;

    public static int serviceAdStatus;
    public static string serviceId;
    public static bool IsNoAds;
    public static bool isShowGameAd = true;
    public static Action videoComplete;
    /// <summary>
    /// Null until Awake runs on Android; the Android branches of showToast and CallNative call
    /// through it.
    /// </summary>
    public static AndroidJavaClass UnityJo;

    public AdSdkType CurrentSdkType;
    public bool TEST_ERSANSAN;
    public bool TEST_MGC;
    public LoadingVideoAdsProcess loadingAdPref;

    void Awake()
    {
        Instance = this;
        if (Application.platform == RuntimePlatform.Android)
        {
            UnityJo = new AndroidJavaClass(AVAppConstants.AndroidPackageName + ".AdBridge");
        }
    }

    public static void LogD(string msg)
    {
        Debug.Log("[CytarenSdk] " + msg);
    }

    public static void SimAdsStatus(string adName, bool show)
    {
        Debug.Log("[SimAds] " + adName + (show ? " shown" : " closed"));
    }

    public static void showToast(string msg)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            UnityJo.CallStatic("showToast", msg);
        }
        else
        {
            LogD("Toast: " + msg);
        }
    }

    public static void PlayVideo(Action _delegateEvent)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            SimAdsStatus("RewardVideo", true);
            // The callback waits here for OnVideoComplete, and a second PlayVideo before then
            // replaces it.
            videoComplete = _delegateEvent;
            return;
        }
        // Any SDK type without a case here plays nothing and drops the callback.
        switch (Instance.CurrentSdkType)
        {
            case AdSdkType.MOMOYU:
                Momoyu.PlayVideo(_delegateEvent);
                break;
            case AdSdkType.ERSANSAN:
                Ersansan.PlayVideo(_delegateEvent);
                break;
            case AdSdkType.MGC:
                MengGongChang.PlayVideo(_delegateEvent);
                break;
        }
    }

    // Called by the native plugin through UnitySendMessage when a reward video has been watched.
    public void OnVideoComplete(string msg)
    {
        // The field is cleared before the call, so a repeated message runs nothing, and a callback
        // that starts another video keeps its new callback.
        Action complete = videoComplete;
        videoComplete = null;
        complete?.Invoke();
    }

    // Called by the native plugin through UnitySendMessage when a reward video failed to load.
    public void OnVideoLoadFail(string msg)
    {
        LoadingVideoAdsProcess.Instance.ProcessLoadingResult(true);
    }

    public void ShowBannerBottom()
    {
        // Momoyu shows its own banner and returns here, but CloseBanner records the close with
        // Momoyu and still falls through to closeBanner.
        if (Application.platform == RuntimePlatform.Android && CurrentSdkType == AdSdkType.MOMOYU)
        {
            Momoyu.ShowBanner(0);
            return;
        }
        CallNative("showBanner", "Banner", true);
    }

    public void CloseBanner()
    {
        if (Application.platform == RuntimePlatform.Android && CurrentSdkType == AdSdkType.MOMOYU)
        {
            Momoyu.UpdateLastClosedBannerTime();
        }
        CallNative("closeBanner", "Banner", false);
    }

    public void LoadBigNativeNormal()
    {
        CallNative("loadBigNativeNormal", "BigNative", true);
    }

    public void CloseBigNative()
    {
        CallNative("closeBigNative", "BigNative", false);
    }

    void CallNative(string method, string adName, bool show)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            SimAdsStatus(adName, show);
        }
        else if (!IsNoAds)
        {
            UnityJo.CallStatic(method);
        }
    }
}
