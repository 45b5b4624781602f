/*
 * Drives the rendering, animation and GUI scripts through EngineHost, which builds components,
 * steps frames, raises triggers, messages and state exits, runs GUI passes with a simulated click,
 * and records blits, labels and log lines. The constructor resets the host before each test, so
 * recorded blits, labels and built objects never carry over between tests. Each test builds what
 * it needs, runs frames or messages, then checks either the component's visible state or what the
 * host recorded.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EngineRenderingTests
{
    public EngineRenderingTests()
    {
        // xUnit creates a new instance for each test, so this reset runs before every test method.
        EngineHost.Reset();
    }

    /// <summary>
    /// Steps one frame at a time and samples the arrow's local Z rotation after each step,
    /// returning exactly one angle per frame in order.
    /// </summary>
    static List<float> SwingAngles(ArrowPhysics arrow, int frames)
    {
        var angles = new List<float>();
        for (int i = 0; i < frames; i++)
        {
            EngineHost.RunFrames(1);
            float z = arrow.transform.localRotation.eulerAngles.z;
            // eulerAngles gives 0 to 360, so values over 180 are folded below zero: 355 becomes
            // -5, which lets the backswing be compared with -5 directly.
            angles.Add(z > 180f ? z - 360f : z);
        }
        return angles;
    }

    [Fact]
    public void ArrowPhysicsSwingsUpToFiftyBackThroughMinusFiveAndRestartsOnASecondTrigger()
    {
        ArrowPhysics arrow = EngineHost.Build<ArrowPhysics>();
        BoxCollider2D bike = EngineHost.Build<BoxCollider2D>("Bike");
        // One frame before the trigger lets the built components start.
        EngineHost.RunFrames(1);

        // First swing: within 45 frames the angle peaks at 50, dips to -5 after the peak, and ends
        // at rest at 0.
        EngineHost.EnterTrigger2D(arrow.gameObject, bike);
        List<float> angles = SwingAngles(arrow, 45);
        int top = angles.IndexOf(angles.Max());
        Assert.Equal(50f, angles[top], 2);
        Assert.Equal(-5f, angles.Min(), 2);
        Assert.True(top < angles.IndexOf(angles.Min()));
        Assert.Equal(0f, angles.Last(), 2);

        // Triggering again and sampling 12 frames leaves the arrow partway through a swing,
        // strictly between 1 and 49.
        EngineHost.EnterTrigger2D(arrow.gameObject, bike);
        angles = SwingAngles(arrow, 12);
        float falling = angles.Last();
        Assert.InRange(falling, 1f, 49f);
        // A trigger during the fall restarts the swing: the first frame already reads above the
        // falling angle, and the full 50 to -5 to 0 cycle follows.
        EngineHost.EnterTrigger2D(arrow.gameObject, bike);
        angles = SwingAngles(arrow, 45);
        Assert.True(angles[0] > falling);
        Assert.Equal(50f, angles.Max(), 2);
        Assert.Equal(-5f, angles.Min(), 2);
        Assert.Equal(0f, angles.Last(), 2);
    }

    [Fact]
    public void BlackAndWhiteBlitsThroughTwoTemporariesWithItsMaterialElseStraight()
    {
        BlackAndWhite effect = EngineHost.Build<BlackAndWhite>();
        // The material is read from the field the scene would set, so the expected blits can name
        // it.
        var material = Field.Get<Material>(effect, "BlackWhiteMaterial");
        // An 8 by 4 source lets the test check that both temporaries take the source's size.
        var src = new RenderTexture { width = 8, height = 4 };
        var dest = new RenderTexture();

        EngineHost.SendMessageToAll("OnRenderImage", src, dest);
        // Blits lists each blit in call order, so entries 0 and 1 write into the two temporaries.
        RenderTexture rt1 = EngineHost.Blits[0].Destination;
        RenderTexture rt2 = EngineHost.Blits[1].Destination;
        Assert.NotSame(rt1, rt2);
        Assert.Equal((8, 4, 8, 4), (rt1.width, rt1.height, rt2.width, rt2.height));
        // Expected chain: a plain copy into the first temporary, the material pass into the
        // second, then a plain copy to the destination.
        Assert.Equal(new[] { new EngineHost.Blit(src, rt1, null), new EngineHost.Blit(rt1, rt2, material), new EngineHost.Blit(rt2, dest, null) }, EngineHost.Blits);
        // An empty list means both temporaries were released after use.
        Assert.Empty(EngineHost.HeldTemporaries);

        // With the material cleared, the effect does one plain blit from source to destination.
        Field.Set(effect, "BlackWhiteMaterial", null);
        EngineHost.Blits.Clear();
        EngineHost.SendMessageToAll("OnRenderImage", src, dest);
        Assert.Equal(new EngineHost.Blit(src, dest, null), Assert.Single(EngineHost.Blits));
    }

    [Fact]
    public void CameraOrthoTransparencySortSetsOrthographicSortingOnStart()
    {
        Camera camera = EngineHost.Build<Camera>();
        camera.gameObject.AddComponent<CameraOrthoTransparencySort>();
        // Start runs during the first frame, so the sort mode is only checked after it.
        EngineHost.RunFrames(1);
        Assert.Equal(TransparencySortMode.Orthographic, camera.transparencySortMode);
    }

    [Fact]
    public void AnimationStateExitHidesTheObjectWhenItsStateEnds()
    {
        Animator animator = EngineHost.Build<Animator>("Popup");
        EngineHost.AddStateBehaviour<AnimationStateExit>(animator);
        Assert.True(animator.gameObject.activeSelf);
        // ExitState stands for the animator leaving the state, which is what deactivates the
        // object.
        EngineHost.ExitState(animator);
        Assert.False(animator.gameObject.activeSelf);
    }

    [Fact]
    public void GUIPopupButtonOpensTheListAndAPickChangesAndClosesIt()
    {
        var popup = new GUIPopup();
        GUIContent[] items = { new GUIContent("Red"), new GUIContent("Green"), new GUIContent("Blue") };
        // Runs one GUI pass, clicking the control labelled click (null clicks nothing), and
        // returns what List returned in that pass.
        int Pass(string click)
        {
            int index = -1;
            EngineHost.RunGUI(() => index = popup.List(new Rect(0, 0, 100, 30), items, new GUIStyle(), new GUIStyle()), click);
            return index;
        }

        // While closed only the button is drawn, so clicking "Blue" does nothing and the index
        // stays 0.
        Assert.Equal(0, Pass("Blue"));
        // Clicking "Red", the button showing item 0, opens the list; the empty pass keeps it open.
        Pass("Red");
        Pass(null);
        // Picking "Blue" returns 2 and closes the list, so the later "Green" click finds nothing
        // and 2 stays.
        Assert.Equal(2, Pass("Blue"));
        Assert.Equal(2, Pass("Green"));
        Assert.Equal(2, popup.GetSelectedItemIndex());
    }

    [Fact]
    public void PluginReciverShowsEachCallbackOnALineUntilClear()
    {
        // Both callbacks land in one text, each followed by a newline, shown as a single label.
        PluginReciver reciver = EngineHost.Build<PluginReciver>();
        EngineHost.SendMessageToAll("ConsumableCallback", "coins");
        EngineHost.SendMessageToAll("SubscriptionCallback", "vip");
        EngineHost.RunGUI(reciver.OnGUI);
        Assert.Equal("coins\nvip\n", Assert.Single(EngineHost.Labels));

        // The pass that clicks "Clear" empties the text, so the next pass draws one empty label.
        EngineHost.RunGUI(reciver.OnGUI, "Clear");
        EngineHost.RunGUI(reciver.OnGUI);
        Assert.Equal("", Assert.Single(EngineHost.Labels));
    }
}
