/*
 * Tests the awards panel by filling its private tab array with 19 tabs built through
 * EngineHost.Build. Each test sets progress in SaveData, PlayerPrefs or Mission, then calls
 * UpdateTabs or CheckCompletion and reads the tab texts, fill amounts, star colours and button
 * visibility, along with the completion strings the panel writes back to SaveData. Clicking a
 * collect button is expected to pay gems, raise the award level and move the tab on to its next
 * target.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AwardTabSlots : MonoBehaviour
{
    /// <summary>
    /// Declared as a serialized array so Build fills all 19 tabs; the tests read indexes 0, 2, 8
    /// and 14.
    /// </summary>
    public AwardsPanel.AwardTab[] tabs = new AwardsPanel.AwardTab[19];
}

public class AwardsTests
{
    readonly AwardsPanel panel;
    readonly AwardsPanel.AwardTab[] tabs;

    public AwardsTests()
    {
        EngineHost.Reset();
        panel = EngineHost.Build<AwardsPanel>();
        tabs = EngineHost.Build<AwardTabSlots>().tabs;
        // The panel's array is private, so the built tabs are put in by reflection.
        Field.Set(panel, "awardTabArray", tabs);
    }

    [Fact]
    public void RunsPastTheFirstThresholdShowTheTabAndTheClickPaysAndMovesOn()
    {
        GameAudioController audio = EngineHost.Build<GameAudioController>();
        // 150 runs is past the first target of 100, so the first award is ready to collect.
        SaveData.TotalRuns = 150;
        SaveData.Gems = 5;

        Assert.True(panel.AwardReadyToCollect());
        panel.UpdateTabs();
        AwardsPanel.AwardTab tab = tabs[0];
        // UpdateTabs writes the award's state into the saved string; its first number becomes 1
        // once the award can be collected.
        Assert.Equal("1,0,0", SaveData.Award1Complete);
        Assert.Equal("常规跑", tab.awardName.text);
        Assert.Equal("跑 100 次", tab.awardDescription.text);
        Assert.Equal("100%", tab.completionPercentage.text);
        Assert.Equal(1f, tab.completionFill.fillAmount);
        Assert.Equal("1", tab.rewardAmountText.text);
        Assert.Equal(Colors.transparent_QUARTER, tab.star1.color);
        Assert.True(tab.collectRewardButton.gameObject.activeSelf);
        Assert.True(tab.exclamationMark.activeSelf);
        Assert.False(tabs[1].collectRewardButton.gameObject.activeSelf);

        tab.collectRewardButton.onClick.Invoke();
        Assert.Equal(6, SaveData.Gems);
        Assert.Equal(1, SaveData.Award1Level);
        Assert.Equal("2,0,0", SaveData.Award1Complete);
        Assert.Equal("再跑 500 次", tab.awardDescription.text);
        // The next target is 600 runs (the old 100 plus the 500 in the new description), and 150 /
        // 600 gives 25%.
        Assert.Equal("25%", tab.completionPercentage.text);
        ColorUtility.TryParseHtmlString("#CF8853", out Color bronze);
        // After the first collection the star takes the bronze colour #CF8853 in place of the
        // quarter-transparent one.
        Assert.Equal(bronze, tab.star1.color);
        Assert.False(tab.collectRewardButton.gameObject.activeSelf);
        Assert.Equal("m_MissionComplete", EngineHost.PlayedClips.Last().name);
        Assert.False(panel.AwardReadyToCollect());
    }

    [Fact]
    public void PetFriendsCountsUnlockedPetsAndMissionMasterCountsRankAndDoneMissions()
    {
        SaveData.LabradorUnlocked = SaveData.PugUnlocked = SaveData.LionUnlocked = true;
        PlayerPrefs.SetInt("CurrentMissionA", 6);
        PlayerPrefs.SetInt("CurrentMissionB", 7);
        PlayerPrefs.SetInt("CurrentMissionC", 8);
        Mission.MissionList[6].IsComplete = Mission.MissionList[8].IsComplete = true;
        Mission.CurrentRank = 3;

        panel.UpdateTabs();
        // Three pets were unlocked above, and UpdateTabs stores that count.
        Assert.Equal(3, SaveData.TotalPetsUnlocked);
        Assert.Equal("1,0,0", SaveData.Award9Complete);
        Assert.True(tabs[8].collectRewardButton.gameObject.activeSelf);
        // Rank 3, with missions 6 and 8 of the current 6, 7 and 8 complete, shows 80% on the
        // mission tab, which does not become collectable.
        Assert.Equal("80%", tabs[14].completionPercentage.text);
        Assert.Equal("0,0,0", SaveData.Award15Complete);
    }

    [Fact]
    public void ALongRunReachesTheOncePerRunAwardInFull()
    {
        // A single value of 5000 for award 2 is enough to fill that award's tab to 100%.
        panel.CheckCompletion(2, 5000f);
        panel.UpdateTabs();
        Assert.Equal("100%", tabs[2].completionPercentage.text);
        Assert.Equal(1f, tabs[2].completionFill.fillAmount);
        Assert.True(tabs[2].collectRewardButton.gameObject.activeSelf);
    }

    [Fact]
    public void TrophyTabShowsCompleteFromTheSave()
    {
        AwardsPanel.TrophyChampionTab trophy = Field.Get<AwardsPanel.TrophyChampionTab>(panel, "trophyChampionTab");
        panel.UpdateTabs();
        Assert.False(trophy.completedImage.gameObject.activeSelf);
        Assert.Equal("0%", trophy.completionPercentage.text);
        Assert.Equal(0f, trophy.completionFill.fillAmount);

        // Only the saved flag changes between the two reads, so the tab takes its complete state
        // from SaveData alone.
        SaveData.TrophyChampionAwardUnlocked = true;
        panel.UpdateTabs();
        Assert.True(trophy.completedImage.gameObject.activeSelf);
        Assert.Equal(1f, trophy.completionFill.fillAmount);
        Assert.Equal("100%", trophy.completionPercentage.text);
    }
}
