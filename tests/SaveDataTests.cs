/*
 * Checks two menu components against saved progress flags: the tutorial panel hiding itself, and
 * the food ball and bowl scale animations. Time runs in 0.05 s frames, and the constructor clears
 * the emote flag so the test can see the ball's exit set it.
 */
using UnityEngine;
using Xunit;

public class SaveDataTests
{
    public SaveDataTests()
    {
        EngineHost.Reset();
        MenuCharacterSelect.showAfterEmote = false;
    }

    [Fact]
    public void BeforeTutorialStaysOnlyWhenBothTutorialsAreDone()
    {
        SaveData.CompletedHouseTutorial = true;
        BeforeTutorial panel = EngineHost.Build<BeforeTutorial>();
        // With only the house tutorial done, the panel hides itself as soon as it is built.
        Assert.False(panel.gameObject.activeSelf);

        SaveData.CompletedPinataTutorial = true;
        panel.gameObject.SetActive(true);
        Assert.True(panel.gameObject.activeSelf);
    }

    [Fact]
    public void FoodBallAnimsScalesBallAndBowlInAndOutAndSetsTheFlag()
    {
        FoodBallAnims anims = EngineHost.Build<FoodBallAnims>();
        GameObject ball = Field.Get<GameObject>(anims, "BallNode"), bowl = Field.Get<GameObject>(anims, "BowlNode");
        GameObject ballVisual = new GameObject("Visual");
        ballVisual.transform.SetParent(ball.transform, false);
        ball.SetActive(false);

        anims.SetBallActive();
        anims.SetBowlActive();
        Assert.True(ball.activeSelf);
        Assert.Equal(Vector3.zero, ball.transform.localScale);
        // Six 0.05 s frames (0.3 s) take both ball and bowl from zero to full scale.
        EngineHost.RunFrames(6, 0.05f);
        Assert.Equal(Vector3.one, ball.transform.localScale);
        Assert.Equal(Vector3.one, bowl.transform.localScale);

        anims.SetBallInactive();
        Assert.True(MenuCharacterSelect.showAfterEmote);
        EngineHost.RunFrames(1, 0.05f);
        Assert.True(ball.activeSelf);
        // The ball is halfway out after 0.05 s; after 0.25 s it is at zero scale and inactive with
        // its child visual switched off, while the bowl stays.
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), ball.transform.localScale);
        EngineHost.RunFrames(4, 0.05f);
        Assert.False(ball.activeSelf);
        Assert.Equal(Vector3.zero, ball.transform.localScale);
        Assert.False(ballVisual.activeSelf);
        Assert.True(bowl.activeSelf);

        anims.SetBallActive();
        // Activating the ball again turns its visual back on.
        Assert.True(ballVisual.activeSelf);
    }
}
