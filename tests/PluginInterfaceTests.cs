/*
 * Exercises the ad, analytics, notification and reward code around PluginInterface, with
 * EngineHost recording opened URLs, Java calls, played clips and the platform. The constructor
 * nulls every non-public static field of PluginInterface and the singleton fields of the menu, the
 * reward helper and the message box, so each test starts with new service instances. Ads are
 * registered through the house ad list, and renderers are shown again by toggling their objects.
 * Notification scheduling is read back from the recorded SetNotification calls, keyed by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PluginInterfaceTests
{
    const BindingFlags Statics = BindingFlags.NonPublic | BindingFlags.Static;

    public PluginInterfaceTests()
    {
        EngineHost.Reset();
        foreach (FieldInfo field in typeof(PluginInterface).GetFields(Statics))
        {
            // Clearing by reflection reaches fields the tests cannot name, so no service created
            // by one test carries into the next.
            field.SetValue(null, null);
        }
        MenuCharacterSelect.Manager = null;
        Field.Set(typeof(Singleton<VideoRewardHelper>), "instance", null);
        Field.Set(typeof(AVMsgBox), "m_Instance", null);
    }

    static List<AVHouseAd> Ads
    {
        get { return PluginInterface.HouseAdInstance.Ads; }
    }

    /// <summary>
    /// Turning the object off and on makes the renderer pick up the new slot through its enable
    /// step, without waiting for a frame.
    /// </summary>
    static void Show(AVAdRenderer renderer, string slot)
    {
        renderer.slotName = slot;
        renderer.gameObject.SetActive(false);
        renderer.gameObject.SetActive(true);
    }

    [Fact]
    public void HouseAdShowsTheSlotsAdOrItsFallBackAndOpensItOnClick()
    {
        Texture2D menuArt = new Texture2D(), fallBackArt = new Texture2D();
        Ads.Add(new AVHouseAd { slotId = "Menu", adURL = "http://menu", active = true, image = menuArt });
        Ads.Add(new AVHouseAd { slotId = "MenuFallBack", adURL = "http://fallback", active = true, image = fallBackArt });
        AVAdRenderer renderer = EngineHost.Build<AVAdRenderer>();
        RawImage art = renderer.gameObject.AddComponent<RawImage>();
        Button button = renderer.gameObject.AddComponent<Button>();
        EngineHost.RunFrames(1);

        Show(renderer, "Menu");
        Assert.Same(menuArt, art.texture);
        // Pointing the Menu ad at the game's own package makes the renderer skip it and show the
        // slot's FallBack ad instead.
        Ads[0].adURL = PluginInterface.GetPackageName();
        Show(renderer, "Menu");
        Assert.Same(fallBackArt, art.texture);
        button.onClick.Invoke();
        // The click reports the shown slot's name with a value of 0 and opens the fallback ad's
        // URL.
        Assert.Equal(new[] { "HouseAd/Clicked/MenuFallBack/0" }, PluginInterface.GoogleAnalyticsInstance.Events);
        Assert.Equal(new[] { "http://fallback" }, EngineHost.OpenedUrls);

        // Shop has no ad and no fallback, so clicks there send nothing and open nothing, and both
        // counts stay at one.
        Show(renderer, "Shop");
        button.onClick.Invoke();
        Assert.Single(PluginInterface.GoogleAnalyticsInstance.Events);
        Assert.Single(EngineHost.OpenedUrls);
    }

    /// <summary>
    /// Builds a MultiHouseAd for a slot, lets one frame run its setup, and counts the children
    /// named as ad copies and as navigation dots.
    /// </summary>
    static int[] Copies(string slot)
    {
        MultiHouseAd multi = EngineHost.Build<MultiHouseAd>();
        Field.Set(multi, "slot", slot);
        EngineHost.RunFrames(1);
        List<string> names = multi.transform.Cast<Transform>().Select(child => child.name).ToList();
        return new[] { names.Count(n => n.StartsWith("houseAd")), names.Count(n => n.StartsWith("navigationDot")) };
    }

    [Fact]
    public void MultiHouseAdCopiesTheTemplateAndDotForEachActiveAdAtLeastThree()
    {
        for (int i = 0; i < 5; i++)
        {
            Ads.Add(new AVHouseAd { slotId = "Shop", active = true });
        }
        // Five active Shop ads give five copies of each kind; Menu has no ads yet still gets the
        // minimum of three.
        Assert.Equal(new[] { 5, 5 }, Copies("Shop"));
        Assert.Equal(new[] { 3, 3 }, Copies("Menu"));
    }

    [Fact]
    public void AdAdjusterLiftsTheHolderByTheBannerHeightWhileTheBannerShows()
    {
        AdAdjuster adjuster = EngineHost.Build<AdAdjuster>();
        adjuster.canvas.referenceResolution = new Vector2(1080f, 1920f);
        RectTransform holder = (RectTransform)adjuster.holder.transform;
        EngineHost.RunFrames(1);
        // While no banner shows, the holder stays at 0.
        Assert.Equal(0f, holder.anchoredPosition.y);

        PluginInterface.IronSourceInstance.isBannerShowing = true;
        EngineHost.RunFrames(1);
        // 320 dpi is scale 2 and 1920 pixels is past 720 * 2, so the banner is 200 pixels, mapped
        // against 70% of the screen height in canvas units.
        Assert.Equal(200f * 1920f / (1920f * 0.7f), holder.anchoredPosition.y, 3);
    }

    static Dictionary<int, object[]> Scheduled()
    {
        // Maps each scheduled notification id to its argument array: the id, the time in Unix
        // milliseconds, the title, then the message.
        return EngineHost.JavaCalls.Where(call => call.Method == "SetNotification").ToDictionary(call => (int)call.Args[0], call => call.Args);
    }

    static DateTime At(object[] args)
    {
        // Converts the scheduled Unix milliseconds back to local time so it can be compared with
        // today's clock.
        return DateTimeOffset.FromUnixTimeMilliseconds((long)args[1]).LocalDateTime;
    }

    [Fact]
    public void ShowNotificationLogsItsLaunchAndSchedulesOnPauseAndQuitThroughTheNativeSide()
    {
        EngineHost.Platform = RuntimePlatform.Android;
        // Launching from notification 2 makes startup report that notification's name and message,
        // as the single expected event shows.
        EngineHost.SetJavaReturn("FromNotification", 2);
        EngineHost.Build<MenuCharacterSelect>();
        SaveData.Pinatas = 1;
        EngineHost.Build<ShowNotification>();
        // Six one-second frames give startup time to make its three calls: the launch check, the
        // permission request and a cancel of pending notifications.
        EngineHost.RunFrames(6, 1f);
        Assert.Equal(new[] { "Notification/24 Hour/Come back and run with your pet! <3/0" }, PluginInterface.GoogleAnalyticsInstance.Events);
        Assert.Equal(new[] { "FromNotification", "RequestNotificationPermission", "CancelNotifications" }, EngineHost.JavaCalls.Select(call => call.Method));
        Assert.All(EngineHost.JavaCalls, call => Assert.Equal("com.torriro.petrun.Notifications", call.Class));

        EngineHost.JavaCalls.Clear();
        EngineHost.SendMessageToAll("OnApplicationPause", true);
        Dictionary<int, object[]> set = Scheduled();
        // Range(6, 44) yields ids 6 to 49; ids 2, 62, 64, 67 and 68 are expected on every pause in
        // this setup.
        List<int> expected = Enumerable.Range(6, 44).Concat(new[] { 2, 62, 64, 67, 68 }).ToList();
        // Id 1 is expected only when the pause happens before 16:00, and the weekend reminders 65
        // and 66 only when today is not their own day.
        if (DateTime.Now.Hour < 16)
        {
            expected.Add(1);
        }
        expected.AddRange(new[] { (65, DayOfWeek.Saturday), (66, DayOfWeek.Sunday) }.Where(w => DateTime.Now.DayOfWeek != w.Item2).Select(w => w.Item1));
        Assert.Equal(expected.OrderBy(id => id), set.Keys.OrderBy(id => id));
        Assert.All(set.Values, args => Assert.Equal("Pet Run", args[2]));
        // Id 2 lands tomorrow at about 08:45 (8.75 hours), checked within a 0.01-hour window
        // either side.
        Assert.InRange(At(set[2]), DateTime.Today.AddDays(1).AddHours(8.74), DateTime.Today.AddDays(1).AddHours(8.76));
        Assert.Equal("Get 500 free coins now! $$$", set[7][3]);
        // Id 7 carries the coin offer and lands at the same time three days out.
        Assert.InRange(At(set[7]), DateTime.Today.AddDays(3).AddHours(8.74), DateTime.Today.AddDays(3).AddHours(8.76));
        Assert.Equal("Your Pinata is ready to open!", set[62][3]);
        Assert.Equal("There's a FREE Pinata waiting for you!", set[64][3]);
        // Full happiness falls to 40.9 in (100 - 40.9) / 2 hours.
        Assert.Equal("Lucky is sad! Play with me!", set[67][3]);
        Assert.InRange((At(set[67]) - DateTime.Now).TotalHours, 29.5, 29.6);
        Assert.Equal("Lucky is starving! Please feed me!", set[68][3]);

        EngineHost.JavaCalls.Clear();
        EngineHost.SendMessageToAll("OnApplicationPause", false);
        // Resuming sends nothing but a cancel.
        Assert.Equal("CancelNotifications", Assert.Single(EngineHost.JavaCalls).Method);

        EngineHost.JavaCalls.Clear();
        EngineHost.SendMessageToAll("OnApplicationQuit");
        set = Scheduled();
        // Quitting schedules everything a pause does plus id 61, a piñata reminder due in about
        // two minutes.
        Assert.Equal(expected.Count + 1, set.Count);
        Assert.Equal("Your Pinata is ready to open!", set[61][3]);
        Assert.InRange((At(set[61]) - DateTime.Now).TotalMinutes, 1.9, 2.0);
    }

    /// <summary>A piñata reminder lands when the piñata is ready, or at the end of the quiet hours (from 21:00) it is ready in.</summary>
    static void AssertLandsWhenReady(object[] args, DateTime ready, int quietEnd)
    {
        // Example with quietEnd 10: ready at 22:30 moves to 10:00 the next day, ready at 03:00
        // moves to 10:00 the same day, and ready at 14:00 stays as it is.
        bool quiet = ready.Hour >= 21 || ready.TimeOfDay <= TimeSpan.FromHours(quietEnd);
        DateTime expected = quiet ? ready.Date.AddDays(ready.Hour >= 21 ? 1 : 0).AddHours(quietEnd) : ready;
        Assert.InRange(At(args), expected.AddMinutes(-3), expected.AddMinutes(1));
    }

    [Fact]
    public void PinataRemindersOnPauseLandWhenEachPinataIsReady()
    {
        EngineHost.Platform = RuntimePlatform.Android;
        EngineHost.Build<MenuCharacterSelect>();
        EngineHost.Build<ShowNotification>();
        EngineHost.RunFrames(1);
        SaveData.Pinatas = 1;
        // minutesLeft takes the values 30, 90, 150, 210, 270 and 330, so the ready times sweep the
        // next five and a half hours.
        for (int minutesLeft = 30; minutesLeft < 360; minutesLeft += 60)
        {
            DateTime now = DateTime.Now;
            // The starts make the regular piñata ready in minutesLeft / 2 minutes after a
            // 180-minute wait and the free one in minutesLeft minutes after a 360-minute wait; for
            // 90 that is 45 and 90 minutes.
            SaveData.RegularPinataStart = now.AddMinutes(minutesLeft / 2 - 180).ToString();
            SaveData.FreePinataStart = now.AddMinutes(minutesLeft - 360).ToString();
            EngineHost.JavaCalls.Clear();
            EngineHost.SendMessageToAll("OnApplicationPause", true);
            Dictionary<int, object[]> set = Scheduled();
            // Regular reminders (63) wait out quiet hours until 09:00, and free ones (64) until
            // 10:00.
            AssertLandsWhenReady(set[63], now.AddMinutes(minutesLeft / 2), 9);
            AssertLandsWhenReady(set[64], now.AddMinutes(minutesLeft), 10);
            // The happiness reminder 67 is still scheduled alongside them.
            Assert.Contains(67, set.Keys);
        }

        // A start ahead of the clock, as after the device's time is set back, makes the free piñata ready on a later day.
        DateTime tomorrowNoon = DateTime.Today.AddDays(1).AddHours(12);
        SaveData.FreePinataStart = tomorrowNoon.AddHours(-6).ToString();
        EngineHost.JavaCalls.Clear();
        EngineHost.SendMessageToAll("OnApplicationPause", true);
        AssertLandsWhenReady(Scheduled()[64], tomorrowNoon, 10);
    }

    [Fact]
    public void VideoRewardHelperGrantsCoinsAndGemsOnlyOnlineAndTellsOfAFailedVideo()
    {
        AVMsgBox box = EngineHost.Build<AVMsgBox>();
        // The box starts hidden, so each message checked below is one the reward flow has just
        // shown.
        box.m_Box.SetActive(false);
        EngineHost.Build<VideoRewardHelper>();
        EngineHost.RunFrames(1);
        VideoRewardHelper helper = VideoRewardHelper.Instance;
        EngineHost.Build<CytarenSdk>();

        helper.WatchVideoCoins();
        // Nothing is paid when the watch call is made; the coins arrive only once OnVideoComplete
        // is broadcast.
        Assert.Equal(0, SaveData.Coins);
        EngineHost.SendMessageToAll("OnVideoComplete", "");
        Assert.Equal(1000, SaveData.Coins);
        Assert.Equal("你获得 1000 金币", box.m_Message.text);
        box.m_OkButton.onClick.Invoke();
        helper.WatchVideoGems();
        EngineHost.SendMessageToAll("OnVideoComplete", "");
        Assert.Equal(1, SaveData.Gems);
        Assert.Equal("你获得  1 钻石", box.m_Message.text);
        // Each of the two grants played one clip.
        Assert.Equal(2, EngineHost.PlayedClips.Count);

        box.m_OkButton.onClick.Invoke();
        // While offline, a completed video pays nothing and the box reports that there is no
        // connection.
        EngineHost.Network = NetworkReachability.NotReachable;
        helper.WatchVideoCoins();
        EngineHost.SendMessageToAll("OnVideoComplete", "");
        Assert.Equal(1000, SaveData.Coins);
        Assert.Equal("No Internet Connection", box.m_Message.text);

        box.m_OkButton.onClick.Invoke();
        // A failed rewarded video opens the dialog with its own message.
        PluginInterface.IronSourceInstance.RaiseRewardedVideoFailed("rewarded");
        Assert.True(AVMsgBox.IsShowingDialog());
        Assert.Equal("No Video Available", box.m_Message.text);
    }
}
