/*
 * Holds the shared Ads helper and tests of ad pacing per SDK type. Ads.Reset clears the host and
 * sets every non-constant static field of the ad classes back to its default by reflection, then
 * sets the show flag back on and moves the last-shown times into the past so a first request can
 * pass. Ads.AndroidSdk builds a CytarenSdk on the Android platform and picks its type; the tests
 * then move the clock with Ads.Wait, make requests, and compare the Java calls drained by
 * Ads.Calls.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

static class Ads
{
    /// <summary>A fresh scene, with the ad classes' statics back at their start values.</summary>
    public static void Reset()
    {
        EngineHost.Reset();
        foreach (Type type in new[] { typeof(CytarenSdk), typeof(Ersansan), typeof(Momoyu), typeof(MengGongChang), typeof(AVMsgBox), typeof(LoadingVideoAdsProcess), typeof(ProtocolController) })
        {
            // Constants are skipped because a literal field has no storage that SetValue can
            // write.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
            {
                // Value types get their zero value (0, false) and reference types get null, so no
                // counter, timer or instance survives from an earlier test.
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        // The zeroing above also turned these off or to zero, so the values the tests rely on are
        // set again here. With the times negative, a request after Wait(1f) already has a long gap
        // behind it: Ersansan's last interstitial is 61 s in the past at that point.
        CytarenSdk.isShowGameAd = true;
        Momoyu.last_closed_banner_time = -180f;
        Field.Set(typeof(Momoyu), "last_fullVideo_time", -180f);
        Field.Set(typeof(Momoyu), "last_interstitial_time", -300f);
        Field.Set(typeof(Ersansan), "last_interstitial_time", -60f);
    }

    public static CytarenSdk AndroidSdk(AdSdkType type)
    {
        // The platform is set before Build, so the component's start-up code already sees Android.
        EngineHost.Platform = RuntimePlatform.Android;
        CytarenSdk sdk = EngineHost.Build<CytarenSdk>();
        sdk.CurrentSdkType = type;
        return sdk;
    }

    /// <summary>The Java methods called since the last look, in order.</summary>
    public static string[] Calls()
    {
        string[] calls = EngineHost.JavaCalls.Select(c => c.Method).ToArray();
        // Clearing after reading means each call returns only what happened since the previous
        // look.
        EngineHost.JavaCalls.Clear();
        return calls;
    }

    public static void Wait(float seconds)
    {
        // Runs a single frame of the given length, so the whole wait lands in one time step.
        EngineHost.RunFrames(1, seconds);
    }
}

public class AdSdkTests
{
    public AdSdkTests()
    {
        Ads.Reset();
    }

    [Fact]
    public void ErsansanPrefersFullVideoAndPacesBothByStatus()
    {
        Ads.AndroidSdk(AdSdkType.ERSANSAN);
        Ads.Wait(1f);
        MenuMain2.ShowMenuInterstitial();
        MenuMain2.ShowMenuInterstitial();
        // At t = 1 s the second request in a row is held back, so only one interstitial goes out.
        Assert.Equal(new[] { "showInterstitialAd" }, Ads.Calls());

        Ads.Wait(61f);
        MenuMain2.ShowMenuInterstitial();
        MenuMain2.ShowMenuInterstitial();
        MenuMain2.ShowMenuInterstitial();
        // At t = 62 s the first request plays a full video, the second falls back to an
        // interstitial and the third gives nothing.
        Assert.Equal(new[] { "playFullVideo", "showInterstitialAd" }, Ads.Calls());

        CytarenSdk.serviceAdStatus = 3;
        Ads.Wait(80f);
        MenuMain2.ShowMenuInterstitial();
        // With status 3, even after 80 s the request gives an interstitial rather than a full
        // video.
        Assert.Equal(new[] { "showInterstitialAd" }, Ads.Calls());

        CytarenSdk.serviceAdStatus = 4;
        MenuMain2.ShowMenuInterstitial();
        Ads.Wait(11f);
        MenuMain2.ShowMenuInterstitial();
        // With status 4 both requests, 11 s apart, play full videos.
        Assert.Equal(new[] { "playFullVideo", "playFullVideo" }, Ads.Calls());
    }

    [Fact]
    public void MomoyuPacesInterstitialFullVideoAndBannerByStatus()
    {
        CytarenSdk sdk = Ads.AndroidSdk(AdSdkType.MOMOYU);
        Ads.Wait(1f);
        for (int i = 0; i < 2; i++)
        {
            MenuMain2.ShowMenuInterstitial();
            Momoyu.PlayFullVideo();
            sdk.ShowBannerBottom();
        }
        sdk.CloseBanner();
        string[] calls = Ads.Calls();
        // The first interstitial may use either Java method, so only membership is checked.
        Assert.Contains(calls[0], new[] { "showInterstitialAd", "showNewInterstitialAd" });
        // In the second pass of the loop the interstitial and full video are held back and only
        // the banner is shown again.
        Assert.Equal(new[] { "playFullVideo", "showBanner", "showBanner", "closeBanner" }, calls.Skip(1));

        Ads.Wait(61f);
        sdk.ShowBannerBottom();
        Momoyu.PlayFullVideo();
        MenuMain2.ShowMenuInterstitial();
        // 61 s later the banner, full video and interstitial requests all give nothing.
        Assert.Empty(Ads.Calls());

        CytarenSdk.serviceAdStatus = 4;
        sdk.ShowBannerBottom();
        Momoyu.PlayFullVideo();
        MenuMain2.ShowMenuInterstitial();
        calls = Ads.Calls();
        // With status 4 the banner and full video go out again, followed by one more call whose
        // method is not checked.
        Assert.Equal(new[] { "showBanner", "playFullVideo" }, calls.Take(2));
        Assert.Equal(3, calls.Length);
    }

    [Fact]
    public void MengGongChangShowsEveryInterstitialAndPacesTheTimedFullVideo()
    {
        Ads.AndroidSdk(AdSdkType.MGC);
        Ads.Wait(1f);
        MenuMain2.ShowMenuInterstitial();
        MenuMain2.ShowMenuInterstitial();
        MengGongChang.PlayFullVideoTime();
        Ads.Wait(30f);
        MengGongChang.PlayFullVideoTime();
        MengGongChang.PlayFullVideoTime();
        // Both interstitials are shown back to back, while only one of the three timed full-video
        // requests plays.
        Assert.Equal(new[] { "showInterstitialAd", "showInterstitialAd", "playFullVideo" }, Ads.Calls());
    }

    [Fact]
    public void RewardVideoRunsItsCallbackOnceWhenTheNativeVideoCompletes()
    {
        CytarenSdk sdk = Ads.AndroidSdk(AdSdkType.NONE);
        int rewards = 0;
        foreach (AdSdkType type in new[] { AdSdkType.MOMOYU, AdSdkType.ERSANSAN, AdSdkType.MGC })
        {
            sdk.CurrentSdkType = type;
            CytarenSdk.PlayVideo(() => rewards++);
            // Each SDK type asks Java for "playVideo" once per request.
            Assert.Equal(new[] { "playVideo" }, Ads.Calls());
            EngineHost.SendMessageToAll("OnVideoComplete", "");
            // The completion is sent twice, yet the callback must run only once per video: three
            // types give 3 rewards, not 6.
            EngineHost.SendMessageToAll("OnVideoComplete", "");
        }
        Assert.Equal(3, rewards);
    }

    [Fact]
    public void EachSdkQuitsInsteadOfShowingWhenGameAdsAreOff()
    {
        CytarenSdk sdk = Ads.AndroidSdk(AdSdkType.NONE);
        CytarenSdk.isShowGameAd = false;
        Ads.Wait(1f);
        foreach (AdSdkType type in new[] { AdSdkType.MOMOYU, AdSdkType.ERSANSAN, AdSdkType.MGC })
        {
            sdk.CurrentSdkType = type;
            MenuMain2.ShowMenuInterstitial();
            // The reward callback throws, so the test would fail if any SDK ran it with game ads
            // off.
            CytarenSdk.PlayVideo(() => throw new InvalidOperationException());
        }
        // Three SDK types times two requests each give 6 quit requests, and no Java call is made.
        Assert.Equal(6, EngineHost.QuitRequests);
        Assert.Empty(Ads.Calls());
    }
}
