using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests
{
    public EffectsTests()
    {
        EngineHost.Reset();
        // Without this the singleton would still point at an earlier test's object.
        Field.Set(typeof(LoadingAds), "instance", null);
        // Cleared so zones registered by earlier tests are not counted here.
        Field.Get<System.Collections.IList>(typeof(NoJumpZone), "_JumpZones").Clear();
    }

    // HouseUpgradePanel is a serialized part of a script; this holder lets Build fill it as a scene would.
    public class PanelHolder : MonoBehaviour
    {
        public HouseUpgradePanel panel;
    }

    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Allows a distance of 1e-3 because rotating and adding floats rarely gives exact values.
        Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
    }

    [Fact]
    public void HammerSwingsBackAndForthWithinItsAngle()
    {
        var hammer = EngineHost.Build<HammerSwing>();
        EngineHost.RunFrames(2, 0.25f);
        // Euler angles come back in the range 0 to 360, so 359 is one degree to the negative side
        // and 352 is eight.
        Assert.Equal(359f, hammer.transform.localRotation.eulerAngles.z, 3);
        EngineHost.RunFrames(22, 0.25f);
        Assert.Equal(352f, hammer.transform.localRotation.eulerAngles.z, 3);
    }

    [Fact]
    public void PongPingOscillatesAboutItsStartOnTheSetAxesOnly()
    {
        var pong = EngineHost.Build<PongPing>();
        Field.Set(pong, "movementAmount", new Vector3(1f, 0f, 2f));
        pong.transform.localPosition = new Vector3(5f, 7f, 0f);
        EngineHost.RunFrames(2, 0.25f);
        // Y stays at 7 because the y movement is 0; only x and z swing about the start.
        AssertNear(new Vector3(4.5f, 7f, -1.5f), pong.transform.localPosition);
        EngineHost.RunFrames(8, 0.25f);
        AssertNear(new Vector3(5.5f, 7f, 0.5f), pong.transform.localPosition);
    }

    [Fact]
    public void TrailWidthRunsBetweenSmallAndLarge()
    {
        var change = EngineHost.Build<TrailWidthChange>();
        TrailRenderer trail = change.gameObject.AddComponent<TrailRenderer>();
        EngineHost.RunFrames(2, 0.2f);
        // After 0.4 s the width is 0.5, and after 0.6 s it is 0.3.
        Assert.Equal(0.5f, trail.widthMultiplier, 4);
        EngineHost.RunFrames(1, 0.2f);
        Assert.Equal(0.3f, trail.widthMultiplier, 4);
    }

    [Fact]
    public void UVScrollOffsetFollowsLocalPosition()
    {
        var scroll = EngineHost.Build<UVScroll>();
        scroll.transform.localPosition = new Vector3(2f, 3f, 4f);
        EngineHost.RunFrames(1);
        Vector4 offset = scroll.material.GetVector("_offset");
        // The offset takes x and y from the local position and leaves z and w at 0, ignoring the z
        // of 4.
        Assert.Equal((2f, 3f, 0f, 0f), (offset.x, offset.y, offset.z, offset.w));
    }

    [Fact]
    public void BillboardFaceTurnsToTheCameraEachFrame()
    {
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        EngineHost.MainCamera = camera;
        camera.transform.position = new Vector3(0f, 0f, 10f);
        var plane = EngineHost.Build<BillboardPlane>();
        EngineHost.RunFrames(2);
        // It is the plane's up axis, not its forward axis, that turns toward the camera: with the
        // camera at z = 10, up points along +z.
        AssertNear(new Vector3(0f, 0f, 1f), plane.transform.rotation * Vector3.up);
        camera.transform.position = new Vector3(10f, 0f, 0f);
        EngineHost.RunFrames(1);
        AssertNear(new Vector3(1f, 0f, 0f), plane.transform.rotation * Vector3.up);
    }

    [Fact]
    public void CloudsCrossTheSkyAndStartAgainFromTheLeft()
    {
        var clouds = EngineHost.Build<MainMenuClouds>();
        Transform first = Field.Get<GameObject>(clouds, "cloudHolder").transform;
        Transform second = Field.Get<GameObject>(clouds, "cloudHolder2").transform;
        // A wait for the end of the frame resumes in the frame it was started, so N frames make N + 1 steps.
        EngineHost.RunFrames(24, 0.5f);
        // After 25 steps of 0.5 s both holders have moved, the second still to the left of the
        // first.
        AssertNear(new Vector3(27.5f, 11.24f, -41f), first.localPosition);
        AssertNear(new Vector3(-31.25f, 11.24f, -41f), second.localPosition);
        EngineHost.RunFrames(30, 0.5f);
        // After 30 more frames the first holder has started again from the left, so its x lies
        // between -60 and -50.
        Assert.InRange(first.localPosition.x, -60f, -50f);
    }

    [Fact]
    public void ImageLooperCyclesOnRealTimeAndRestartsOnEnable()
    {
        var looper = EngineHost.Build<ImageLooper>();
        Image image = looper.gameObject.AddComponent<Image>();
        Sprite a = new Sprite(), b = new Sprite();
        Field.Set(looper, "sprites", new[] { a, b });
        looper.gameObject.SetActive(false);
        // Toggling the object makes OnEnable run, which puts the first sprite on the image.
        looper.gameObject.SetActive(true);
        Assert.Same(a, image.sprite);

        // With time scale 0 the looper still advances, so it runs on real time.
        Time.timeScale = 0f;
        EngineHost.RunFrames(60);
        Assert.Same(b, image.sprite);
        looper.gameObject.SetActive(false);
        looper.gameObject.SetActive(true);
        // Re-enabling starts the cycle again from the first sprite.
        Assert.Same(a, image.sprite);
    }

    [Fact]
    public void CopyTransparencyGivesItsImageRatherThanItsTextTheParentColour()
    {
        var parent = EngineHost.Build<Image>("Parent");
        parent.color = new Color(1f, 0f, 0f, 0.5f);
        var copy = EngineHost.Build<CopyTransparency>("Label");
        Image image = copy.gameObject.AddComponent<Image>();
        Text text = copy.gameObject.AddComponent<Text>();
        copy.transform.SetParent(parent.transform, false);
        EngineHost.RunFrames(1);
        Assert.Equal(parent.color, image.color);
        // With both components present only the Image takes the parent's colour; the Text stays
        // white.
        Assert.Equal(Color.white, text.color);
    }

    [Fact]
    public void CopyTransparencyLogsEachFrameWhenItHasNothingToColour()
    {
        var parent = EngineHost.Build<Image>("Parent");
        var copy = EngineHost.Build<CopyTransparency>("Label");
        copy.transform.SetParent(parent.transform, false);
        EngineHost.RunFrames(2);
        string list = "Log: Components attatched to Label are:\nUnityEngine.RectTransform\nCopyTransparency\n-------------------------------";
        string error = "Error: No Image or Text component attatched to this GameObject";
        // Each frame logs the error and then the component list, so two frames give four lines;
        // the strings must match the logged text exactly.
        Assert.Equal(new[] { error, list, error, list }, EngineHost.Log);
    }

    [Fact]
    public void CanvasShowsAfterARealTimeDelayThenTextFadesIn()
    {
        var wait = EngineHost.Build<WaitToShowCanvas>();
        GameObject canvas = Field.Get<GameObject>(wait, "canvas");
        Text text = Field.Get<Text>(wait, "txt");
        canvas.SetActive(false);
        Time.timeScale = 0f;
        // Time scale 0 leaves only real time: at 1.7 s the canvas is still hidden and the text
        // fully transparent, and the 18th frame (1.8 s) shows it.
        EngineHost.RunFrames(17, 0.1f);
        Assert.False(canvas.activeSelf);
        Assert.Equal(0f, text.color.a);
        EngineHost.RunFrames(1, 0.1f);
        Assert.True(canvas.activeSelf);
        Assert.InRange(text.color.a, 0.01f, 0.5f);
        EngineHost.RunFrames(20, 0.1f);
        // After two more seconds the text alpha has reached at least 1.
        Assert.True(text.color.a >= 1f);

        wait.gameObject.SetActive(false);
        // Turning the waiter off hides the canvas with it.
        Assert.False(canvas.activeSelf);
    }

    [Fact]
    public void WarningShowsTheLandscapeNoticeThenHidesAfterItsDelay()
    {
        // A 1920 by 1080 screen is wider than tall, so the landscape notice is the one expected.
        EngineHost.SetScreen(1920, 1080, 320f);
        var warning = EngineHost.Build<Warning>();
        EngineHost.RunFrames(5, 0.5f);
        Assert.True(warning.warningLand.activeSelf);
        Assert.False(warning.warningPort.activeSelf);
        Assert.True(warning.gameObject.activeSelf);
        EngineHost.RunFrames(1, 0.5f);
        // Still shown after 2.5 s and hidden after 3 s.
        Assert.False(warning.gameObject.activeSelf);
    }

    [Fact]
    public void WhatsNewMakesAtLeastThreeDots()
    {
        var scroller = EngineHost.Build<WhatsNewScroller>();
        Field.Set(scroller, "screens", new GameObject[2]);
        EngineHost.RunFrames(1);
        // Two screens still give three dots: the original dot plus two clones.
        Assert.Equal(new[] { "navigationDotToDuplicate", "navigationDotToDuplicate(Clone)", "navigationDotToDuplicate(Clone)" },
            scroller.transform.Cast<Transform>().Select(t => t.name));
    }

    [Fact]
    public void PowerBarShowsOneIconAndLightsBarsBelowTheValue()
    {
        var bar = EngineHost.Build<PowerBar>();
        bar.bars = Enumerable.Range(0, 4).Select(i => new GameObject("bar" + i)).ToArray();
        bar.SetValues(PowerBar.PowerType.Shield, 0.5f);
        Assert.Equal(new[] { false, true, false, false }, new[] { bar.Magnet, bar.Shield, bar.DoubleJump, bar.X2 }.Select(g => g.activeSelf));
        // A value of 0.5 over four bars lights the first two.
        Assert.Equal(new[] { true, true, false, false }, bar.bars.Select(g => g.activeSelf));

        bar.SetValues(PowerBar.PowerType.X2, 0f);
        Assert.True(bar.X2.activeSelf);
        // With a value of 0 the icon is still chosen, but the whole bar object is hidden.
        Assert.False(bar.gameObject.activeSelf);
    }

    [Fact]
    public void HouseUpgradePanelMarksDoneUpgradesAndHidesBuyWhenAllAre()
    {
        HouseUpgradePanel panel = EngineHost.Build<PanelHolder>().panel;
        Sprite[] art = { new Sprite(), new Sprite() };
        Sprite gem = new Sprite();
        panel.SetPanel(art);
        panel.SetComplete(2, 500, gem);
        Assert.Same(art[1], panel.upgradeArray[1].sprite);
        // Two upgrades done ticks the first two of the five slots; done upgrades are white and the
        // rest are dimmed to a quarter.
        Assert.Equal(new[] { true, true, false, false, false }, panel.upgradeTickArray.Select(i => i.gameObject.activeSelf));
        Assert.Equal(Color.white, panel.upgradeArray[1].color);
        Assert.Equal(new Color(.25f, .25f, .25f, .25f), panel.upgradeArray[2].color);
        Assert.Equal("500", panel.buyCostText.text);
        Assert.Same(gem, panel.buyCostImage.sprite);
        Assert.True(panel.buyUpgradeButton.gameObject.activeSelf);
        Assert.False(panel.upgradesCompleteImage.gameObject.activeSelf);

        // With all five done the buy button is hidden and the complete image shown.
        panel.SetComplete(5, 0, gem);
        Assert.False(panel.buyUpgradeButton.gameObject.activeSelf);
        Assert.True(panel.upgradesCompleteImage.gameObject.activeSelf);
    }

    [Fact]
    public void MissionBadgesMapLevelsOnceStarted()
    {
        var badges = EngineHost.Build<MissionBadges>();
        var bone = new GameObject("Bone");
        badges.AllBadges = new[] { new MissionBadges.Badge { LevelsShownAt = new[] { 1, 2 }, BadgeIcon = bone } };
        Assert.Same(badges, MissionBadges.Instance);
        // Before the first frame every level maps to MoreComingSoon; the badge levels are mapped
        // once Start has run.
        Assert.Same(badges.MoreComingSoon, badges.GetBadgeAtLevel(2));
        EngineHost.RunFrames(1);
        Assert.Same(bone, badges.GetBadgeAtLevel(2));
        // Level 3 is in no badge's list, so it falls back to MoreComingSoon.
        Assert.Same(badges.MoreComingSoon, badges.GetBadgeAtLevel(3));
    }

    [Fact]
    public void NoJumpZoneCountsStartedActiveZonesInsideTheRadius()
    {
        var zone = EngineHost.Build<NoJumpZone>();
        zone.transform.position = new Vector3(10f, 0f, 0f);
        zone.Radius = 2f;
        // A zone counts only once it has started, so nothing is found before the first frame.
        Assert.False(NoJumpZone.IsInNoJumpZone(new Vector3(11f, 0f, 0f)));
        EngineHost.RunFrames(1);
        Assert.True(NoJumpZone.IsInNoJumpZone(new Vector3(11f, 0f, 0f)));
        // A point 1 unit away is inside the radius of 2, while one exactly 2 away is not.
        Assert.False(NoJumpZone.IsInNoJumpZone(new Vector3(12f, 0f, 0f)));
        zone.gameObject.SetActive(false);
        Assert.False(NoJumpZone.IsInNoJumpZone(new Vector3(11f, 0f, 0f)));
        zone.gameObject.SetActive(true);
        // The zone is active again before being destroyed, so the false result comes from the
        // destroy alone.
        Object.Destroy(zone.gameObject);
        Assert.False(NoJumpZone.IsInNoJumpZone(new Vector3(11f, 0f, 0f)));
    }

    [Fact]
    public void ObstacleOverrideResetsEachValueToItsDefault()
    {
        var over = EngineHost.Build<ObstacleOverride>();
        over.DefaultAnimationToPlay = AGObstacleDefinition.AnimationType.HIT_DUCK;
        over.DefaultHitSoundToPlay = AGObstacleDefinition.HitSound.METAL;
        over.DefaultIdleSoundToPlay = AGObstacleDefinition.IdleSound.BUS_MOVING;
        // Setting the defaults does not change the current value until a reset copies it over.
        Assert.Equal(AGObstacleDefinition.AnimationType.DEFAULT, over.animationToPlay);
        over.ResetAnimationToDefault();
        over.ResetHitSoundToDefault();
        over.ResetIdleSoundToDefault();
        Assert.Equal(AGObstacleDefinition.AnimationType.HIT_DUCK, over.animationToPlay);
        Assert.Equal(AGObstacleDefinition.HitSound.METAL, over.hitSoundToPlay);
        Assert.Equal(AGObstacleDefinition.IdleSound.BUS_MOVING, over.idleSoundToPlay);
    }

    [Fact]
    public void PooledObjectCachesItselfAndACloneCachesItsOwnParts()
    {
        var coin = new GameObject("Coin");
        var mesh = new GameObject("Mesh");
        mesh.transform.SetParent(coin.transform, false);
        MeshRenderer renderer = mesh.AddComponent<MeshRenderer>();
        PooledObject pooled = coin.AddComponent<PooledObject>();
        // The caches are filled as soon as the component is added, and the renderer on the child
        // is found.
        Assert.Same(coin.transform, pooled.transformCached);
        Assert.Equal(new[] { renderer }, pooled.Renderers);

        PooledObject copy = Object.Instantiate(pooled);
        Assert.Same(copy.transform, copy.transformCached);
        Assert.Same(copy.gameObject, copy.gameObjCached);
        // The clone's caches point at the clone's own transform, object and child renderer, not
        // the original's.
        Assert.Same(copy.transform.GetChild(0).GetComponent<MeshRenderer>(), copy.Renderers.Single());
    }

    [Fact]
    public void FpsCounterMeasuresFramesOverRealTime()
    {
        var counter = EngineHost.Build<FPSCounter>();
        // A time scale of 0.5 does not change the count, so frames are measured over real time.
        Time.timeScale = 0.5f;
        EngineHost.RunFrames(30, 1f / 30f);
        // Thirty frames of 1/30 s add up to about one second and nothing has been reported yet;
        // the next frame reports 30.
        Assert.Equal(0, counter.FramesPerSec);
        EngineHost.RunFrames(1, 1f / 30f);
        Assert.Equal(30, counter.FramesPerSec);
    }

    [Fact]
    public void LoadingAdsShowsThenFailsAndHidesLater()
    {
        var ads = EngineHost.Build<LoadingAds>();
        Assert.Same(ads, LoadingAds.Instance);
        ads.ShowLoading(true);
        Assert.True(ads.Content.activeSelf);
        Assert.Equal("The AD is loading...", ads.contentText.text);

        ads.Failed();
        Assert.Equal("Ad loading failed", ads.contentText.text);
        // After Failed the content stays up for 119 frames and is hidden on the 120th.
        EngineHost.RunFrames(119);
        Assert.True(ads.Content.activeSelf);
        EngineHost.RunFrames(1);
        Assert.False(ads.Content.activeSelf);

        ads.ShowLoading(true);
        ads.Failed();
        ads.gameObject.SetActive(false);
        ads.gameObject.SetActive(true);
        // Turning the object off and on after Failed cancels the pending hide, so the content is
        // still shown 180 frames later.
        EngineHost.RunFrames(180);
        Assert.True(ads.Content.activeSelf);
    }
}
