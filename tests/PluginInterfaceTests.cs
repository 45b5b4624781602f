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
            field.SetValue(null, null);
        }
    }

    static List<AVHouseAd> Ads
    {
        get { return PluginInterface.HouseAdInstance.Ads; }
    }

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
        Ads[0].adURL = PluginInterface.GetPackageName();
        Show(renderer, "Menu");
        Assert.Same(fallBackArt, art.texture);
        button.onClick.Invoke();
        Assert.Equal(new[] { "HouseAd/Clicked/MenuFallBack/0" }, PluginInterface.GoogleAnalyticsInstance.Events);
        Assert.Equal(new[] { "http://fallback" }, EngineHost.OpenedUrls);

        Show(renderer, "Shop");
        button.onClick.Invoke();
        Assert.Single(PluginInterface.GoogleAnalyticsInstance.Events);
        Assert.Single(EngineHost.OpenedUrls);
    }

    static int[] Copies(string slot)
    {
        MultiHouseAd multi = EngineHost.Build<MultiHouseAd>();
        typeof(MultiHouseAd).GetField("slot", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(multi, slot);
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
        Assert.Equal(0f, holder.anchoredPosition.y);

        PluginInterface.IronSourceInstance.isBannerShowing = true;
        EngineHost.RunFrames(1);
        // 320 dpi is scale 2 and 1920 pixels is past 720 * 2, so the banner is 200 pixels, mapped
        // against 70% of the screen height in canvas units.
        Assert.Equal(200f * 1920f / (1920f * 0.7f), holder.anchoredPosition.y, 3);
    }
}
