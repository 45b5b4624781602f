/*
 * Drives small scene components through EngineHost, which builds objects, sends engine messages
 * and advances frames, then asserts on the static state, transforms and UI they leave behind. The
 * constructor clears every static these tests touch, so facts can run in any order without
 * inheriting dots, a translation manager or recorded analytics calls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OutsideLibraryTests
{
    public OutsideLibraryTests()
    {
        EngineHost.Reset();
        Umeng.Analytics.Calls.Clear();
        TransManager.instance = null;
        NavigationDots.Dots = null;
        // The private scroll position is cleared too, so the dot selected by an earlier test does
        // not carry into the next one, which the reload check below depends on.
        Field.Set(typeof(NavigationDots), "currentPosition", 0);
    }

    [Fact]
    public void UmengLifeCycleSendsPauseResumeAndQuitToAnalytics()
    {
        EngineHost.Build<UmengAndroidLifeCycleCallBack>();
        EngineHost.SendMessageToAll("OnApplicationPause", true);
        EngineHost.SendMessageToAll("OnApplicationPause", false);
        EngineHost.SendMessageToAll("OnApplicationQuit");
        // A pause with true maps to onPause, a pause with false to onResume, and quit to
        // onKillProcess, recorded in the order sent.
        Assert.Equal(new[] { "onPause", "onResume", "onKillProcess" }, Umeng.Analytics.Calls);
    }

    [Fact]
    public void MoveSampleMovesTwoUnitsOnXAndBack()
    {
        Transform moved = EngineHost.Build<MoveSample>().transform;
        // With 0.1 s frames the object is still at 0 after one frame, at 1 after seven (0.7 s), at
        // 2 after twelve (1.2 s) and back at 0 after twenty-two (2.2 s).
        EngineHost.RunFrames(1, 0.1f);
        Assert.Equal(0f, moved.position.x, 2);
        EngineHost.RunFrames(6, 0.1f);
        Assert.Equal(1f, moved.position.x, 2);
        EngineHost.RunFrames(5, 0.1f);
        Assert.Equal(2f, moved.position.x, 2);
        EngineHost.RunFrames(10, 0.1f);
        Assert.Equal(0f, moved.position.x, 2);
    }

    [Fact]
    public void NGUIResolutionManagerSetsDesignHeight()
    {
        UIRoot root = EngineHost.Build<UIRoot>();
        root.gameObject.AddComponent<NGUIResolutionManager>();
        // Adding the manager to an existing root sets the manual height at once, before any frame
        // runs.
        Assert.Equal(1133, root.manualHeight);
    }

    [Fact]
    public void NavigationDotsFollowTheLoopingScroll()
    {
        NavigationDots first = EngineHost.Build<NavigationDots>();
        for (int i = 0; i < 3; i++)
        {
            // Three copies give four dots in all; the first one built is selected, so its height
            // is 60 and the others are 50.
            Object.Instantiate(first.gameObject);
        }
        ScrollRect scroll = first.GetComponentInChildren<ScrollRect>();
        Assert.Equal(new[] { 60f, 50f, 50f, 50f }, Heights());

        // The scroll loops: moving to the start from dot 0 selects the last dot (3), and each move
        // to the end steps forward, wrapping 3 to 0 and then 0 to 1; every move is recentred to
        // 0.5 within the same frame.
        foreach ((float end, int selected) in new[] { (0f, 3), (1f, 0), (1f, 1) })
        {
            scroll.horizontalNormalizedPosition = end;
            EngineHost.RunFrames(1);
            Assert.Equal(selected, System.Array.IndexOf(Heights(), 60f));
            Assert.Equal(0.5f, scroll.horizontalNormalizedPosition);
        }
        // Only the selected dot's first child is active, which matches the single height of 60.
        Assert.Equal(new[] { false, true, false, false }, NavigationDots.Dots.Select(d => d.transform.GetChild(0).gameObject.activeSelf));

        // The scene loaded again: its dots start over from the first and follow its own scroll.
        foreach (NavigationDots dot in NavigationDots.Dots.ToArray())
        {
            Object.Destroy(dot.gameObject);
        }
        NavigationDots reloaded = EngineHost.Build<NavigationDots>();
        Object.Instantiate(reloaded.gameObject);
        reloaded.GetComponentInChildren<ScrollRect>().horizontalNormalizedPosition = 1f;
        EngineHost.RunFrames(1);
        Assert.Equal(new[] { 50f, 60f }, Heights());
    }

    /// <summary>
    /// Returns the heights in the static list's order, so the index of 60 is the selected dot.
    /// </summary>
    static float[] Heights()
    {
        return NavigationDots.Dots.Select(d => ((RectTransform)d.transform).sizeDelta.y).ToArray();
    }

    [Fact]
    public void LangaugeLocalizeShowsTheTranslationOrKeepsTheLabel()
    {
        EngineHost.Language = SystemLanguage.French;
        EngineHost.Build<TransManager>().ReceiveFromAndroid("Un mot par jour");
        Text known = Label("Collect a word each day for bonuses!", "Daily word");
        Text unknown = Label("No such text", "Keep me");
        EngineHost.RunFrames(1);
        // With French set, the key that has a received translation shows it, and the key with none
        // keeps the label's own text.
        Assert.Equal("Un mot par jour", known.text);
        Assert.Equal("Keep me", unknown.text);
    }

    /// <summary>
    /// Builds a localizer with the given key and a Text that already holds the fallback text, so
    /// the first frame decides between the two.
    /// </summary>
    static Text Label(string key, string text)
    {
        LangaugeLocalize localize = EngineHost.Build<LangaugeLocalize>();
        localize.WY_key = key;
        Text label = localize.gameObject.AddComponent<Text>();
        label.text = text;
        return label;
    }
}
