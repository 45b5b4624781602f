/*
 * Builds a prize wheel as a scene would hold it and checks spinning, paying, the money popup and
 * reopening. The constructor wires an inactive template with four prizes parsed from JSON, four
 * lights, a piece with a highlight child and hidden templates, then clones and activates it so
 * setup runs with the prize list in place. The tests advance time in quarter-second frames and
 * read private fields such as whichIndex and the popup windows to see where the wheel stopped and
 * which window is showing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PrizeWheelTests
{
    // Gems, Coins 100 to 300 in steps of 100, Food and the Jackpot, as a scene's serialized list.
    static readonly string[] Prizes =
    {
        "{\"type\":1,\"minValue\":2,\"weighting\":20}",
        "{\"type\":2,\"minValue\":100,\"maxValue\":300,\"valueSteps\":100,\"weighting\":40}",
        "{\"type\":3,\"minValue\":5,\"weighting\":30}",
        "{\"type\":8,\"minValue\":1,\"weighting\":10}",
    };

    readonly PrizeWheel wheel;
    readonly MoneyGainPopUp popUp;

    public PrizeWheelTests()
    {
        EngineHost.Reset();
        EngineHost.Build<GameAudioController>();
        // Wired as the scene holds it (lights, a piece with its highlight, hidden templates and popup),
        // then copied so Awake runs on the prize list.
        PrizeWheel template = EngineHost.Build<PrizeWheel>();
        template.gameObject.SetActive(false);
        template.gameObject.AddComponent<Rigidbody2D>();
        Field.Set(template, "rectTransform", template.transform);
        Field.Set(template, "prizeData", Prizes.Select(JsonUtility.FromJson<PrizeWheel.PrizeData>).ToList());
        for (int i = 0; i < 4; i++)
        {
            EngineHost.Build<Image>().transform.SetParent(Field.Get<GameObject>(template, "lightsParent").transform, false);
        }
        GameObject piece = Field.Get<GameObject>(template, "prizeCirclePiece");
        piece.AddComponent<Image>();
        EngineHost.Build<Image>().transform.SetParent(piece.transform, false);
        foreach (string hidden in new[] { "prizeCirclePiece", "prizeLine" })
        {
            Field.Get<GameObject>(template, hidden).SetActive(false);
        }
        Field.Get<PrizeObject>(template, "prizeObjectTemplate").gameObject.SetActive(false);
        template.moneyPopUp.gameObject.SetActive(false);

        wheel = Object.Instantiate(template);
        wheel.gameObject.SetActive(true);
        popUp = wheel.moneyPopUp;
    }

    [Fact]
    public void SpinTurnsToThePickedPrizePaysItAndShowsThePopUpThatClosesItself()
    {
        PrizeObject[] prizes = wheel.GetComponentsInChildren<PrizeObject>();
        Assert.Equal(4, prizes.Length);
        Assert.Equal(4, wheel.GetComponentsInChildren<Image>().Count(i => i.name == "prizeCirclePiece(Clone)"));
        // Four prizes split the circle into 90-degree slices, so prize 1 sits at 90.
        Assert.Equal(90f, prizes[1].transform.localRotation.eulerAngles.z, 3);
        string coinLabel = prizes[1].text.text;
        Assert.Contains(coinLabel, new[] { "100", "200", "300" });

        // Seeding with 1 makes the pick repeatable, and with this seed it lands on the coin prize.
        Random.InitState(1);
        wheel.SpinButtonClick();
        // Seventeen quarter-second frames (4.25 s) finish the spin; the wheel ends at 270, and 270
        // + 90 = 360 brings prize 1's slice round to where index 0 started.
        EngineHost.RunFrames(17, 0.25f);
        int index = Field.Get<int>(wheel, "whichIndex");
        Assert.Equal(1, index);
        Assert.Equal(270f, wheel.transform.localRotation.eulerAngles.z, 3);
        // The coins paid equal the label that was shown, one of 100, 200 or 300.
        Assert.Equal(int.Parse(coinLabel), SaveData.Coins);
        Assert.True(popUp.gameObject.activeSelf);
        Assert.Equal("x" + coinLabel, popUp.prizeValue.text);
        Assert.False(wheel.spinning);

        EngineHost.RunFrames(1, 0.25f);
        Assert.True(Field.Get<GameObject>(popUp, "normalWindow").activeSelf);
        Assert.Equal("m_PinataExplosion", EngineHost.PlayedClips.Last().name);
        // The popup closes 22 frames (5.5 s) after the spin ends; one more frame then turns the
        // wheel back to 0 and re-enables the spin button.
        EngineHost.RunFrames(21, 0.25f);
        Assert.False(popUp.gameObject.activeSelf);
        EngineHost.RunFrames(1);
        Assert.Equal(0f, wheel.transform.localRotation.eulerAngles.z, 3);
        Assert.True(Field.Get<Button>(wheel, "spinButton").interactable);
    }

    [Fact]
    public void JackpotPaysItsFixedAmountsAndARiggedSpinGivesFood()
    {
        wheel.Reward(Field.Get<System.Collections.Generic.List<PrizeWheel.PrizeData>>(wheel, "prizeData")[3]);
        // The jackpot pays fixed amounts: 20 hammers, 2000 coins, 3 gems, one super food and one
        // super toy.
        Assert.Equal(new[] { 20, 2000, 3, 1, 1 }, new[] { SaveData.Hammers, SaveData.Coins, SaveData.Gems, SaveData.SuperFood, SaveData.SuperToys });
        EngineHost.RunFrames(1, 0.25f);
        Assert.True(Field.Get<GameObject>(popUp, "jackpotWindow").activeSelf);
        // Shown again while open, the popup keeps the new prize for its own five seconds.
        EngineHost.RunFrames(12, 0.25f);
        popUp.SetValue(5, null, "Food");
        // By now 6.5 s have passed, so the first popup would have closed, but the Food prize shown
        // at 3.25 s keeps it open in the normal window.
        EngineHost.RunFrames(13, 0.25f);
        Assert.True(Field.Get<GameObject>(popUp, "normalWindow").activeSelf);
        Assert.False(Field.Get<GameObject>(popUp, "jackpotWindow").activeSelf);
        popUp.gameObject.SetActive(false);

        wheel.SetRiggedPrize(true);
        wheel.SpinButtonClick();
        // Closing during the spin leaves the wheel active; once the spin lands on food (index 2,
        // rotation 180), the same call hides it.
        wheel.ClosePopUp();
        Assert.True(wheel.gameObject.activeSelf);
        EngineHost.RunFrames(17, 0.25f);
        Assert.Equal(2, Field.Get<int>(wheel, "whichIndex"));
        Assert.Equal(5, SaveData.Food);
        Assert.Equal(180f, wheel.transform.localRotation.eulerAngles.z, 3);
        wheel.ClosePopUp();
        Assert.False(wheel.gameObject.activeSelf);

        // Closed while its popup was still up, the wheel opens again ready for a new spin.
        wheel.gameObject.SetActive(true);
        Assert.True(Field.Get<Button>(wheel, "spinButton").interactable);
        Assert.True(Field.Get<GameObject>(wheel, "leftLight").activeSelf);
    }
}
