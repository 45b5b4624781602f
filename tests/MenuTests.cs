/*
 * Builds the scene's menus and drives them by pressing their buttons: the awards menu routing to
 * tasks, missions, the treasure hunt and the shop; the weekly treasure hunt's progress, monthly
 * reset and rewards; and the daily task tab's streak, word and countdown. The constructor resets
 * the engine host and clears the static analytics instance and both manager singletons, so each
 * test starts its own menus. Hunt expectations are recomputed from the clock with the same weekly
 * rule the menu uses, so results vary with the day the tests run.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Week and month counts in the hunt tests are measured from this moment.
    /// </summary>
    static readonly DateTime HuntStart = new DateTime(2018, 5, 14, 0, 1, 0);

    public MenuTests()
    {
        EngineHost.Reset();
        // Clearing these statics forces each test to build a fresh analytics instance and fresh
        // managers.
        Field.Set(typeof(PluginInterface), "googleAnalyticsInstance", null);
        NMenuManager.Manager = null;
        DailyTaskManager.Manager = null;
    }

    /// <summary>The menus as the scene holds them, each started; the shop starts closed.</summary>
    static NMenuManager BuildMenus()
    {
        EngineHost.Build<DailyTaskManager>();
        NMenuManager menus = EngineHost.Build<NMenuManager>();
        EngineHost.RunFrames(1);
        // The shop menu is switched off here so the tests can see it open and close.
        Field.Get<IMenu>(menus, "m_MenuPurchase").gameObject.SetActive(false);
        return menus;
    }

    static void Click(object menu, string button)
    {
        // Invoking the button's onClick runs its listeners just as a press would.
        Field.Get<Button>(menu, button).onClick.Invoke();
    }

    [Fact]
    public void AwardsMenuShowsItsTabsAndLeadsToTheOtherMenus()
    {
        NMenuManager menus = BuildMenus();
        MenuAwards awards = menus.m_MenuAwards;
        Transform panel = Field.Get<GameObject>(awards, "mainPanel").transform;
        // With animatedShow set, the panel starts off screen at x 1080 and slides to 0 within 30
        // frames.
        awards.animatedShow = true;
        menus.DisplayAwardsMenu();
        Assert.Contains("Log: Updating Award Tabs", EngineHost.Log);
        Assert.Equal(1f, Field.Get<ScrollRect>(awards, "scrollView").verticalNormalizedPosition);
        Assert.Contains("Awards Menu", PluginInterface.GoogleAnalyticsInstance.PageViews);
        Assert.Equal(1080f, panel.localPosition.x);
        EngineHost.RunFrames(30);
        Assert.Equal(0f, panel.localPosition.x);

        MenuMissions missions = menus.m_MenuMissions;
        Click(awards, "tasksButton");
        Assert.False(awards.gameObject.activeSelf);
        // lastOpenTab records which tab the missions menu opened on.
        Assert.Equal((int)IAPPanel.TABS.TASKS, missions.lastOpenTab);
        Assert.True(Field.Get<DailyTaskPanel>(missions, "m_DailyTaskPanel").gameObject.activeSelf);

        // Pops the missions menu so the awards menu can be displayed again.
        menus.PopMenu();
        menus.DisplayAwardsMenu();
        Click(awards, "missionsButton");
        Assert.Equal((int)IAPPanel.TABS.MISSIONS, missions.lastOpenTab);
        Assert.True(Field.Get<GameObject>(missions, "m_MissionsPanel").activeSelf);
        Assert.False(Field.Get<DailyTaskPanel>(missions, "m_DailyTaskPanel").gameObject.activeSelf);

        menus.PopMenu();
        menus.DisplayAwardsMenu();
        Click(awards, "treasureHuntButton");
        Assert.Equal((int)IAPPanel.TABS.TREASURE, missions.lastOpenTab);
        Assert.False(awards.gameObject.activeSelf);
        Assert.Contains("TreasureHunt", PluginInterface.GoogleAnalyticsInstance.PageViews);

        menus.ClearToMainMenu();
        menus.DisplayAwardsMenu();
        IMenu shop = Field.Get<IMenu>(menus, "m_MenuPurchase");
        awards.GemClick();
        Assert.True(shop.gameObject.activeSelf);
        // Analytics events are recorded as their parts joined by slashes.
        Assert.Contains("Purchase Menu/Open/Awards Menu/0", PluginInterface.GoogleAnalyticsInstance.Events);
        awards.CloseClick();
        Assert.False(shop.gameObject.activeSelf);
        Assert.False(awards.gameObject.activeSelf);
    }

    /// <summary>The hunt's week count and the text of the time left in it, by the rule the menu states.</summary>
    static int HuntWeeks()
    {
        // Whole weeks since the start, rounded down: 20 days gives 2.
        return (DateTime.Now - HuntStart).Days / 7;
    }

    static string HuntTimeLeft()
    {
        // Time until the current week ends, formatted with the two largest units that are
        // non-zero: 2 days 5 hours shows days and hours, while 0 days 3 hours shows hours and
        // minutes.
        TimeSpan left = HuntStart.AddDays((HuntWeeks() + 1) * 7) - DateTime.Now;
        return left.Days > 0 ? left.Days + "天  " + left.Hours + "时"
            : left.Hours > 0 ? left.Hours + "时  " + left.Minutes + "分"
            : left.Minutes + "分  " + left.Seconds + "秒";
    }

    [Fact]
    public void TreasureHuntShowsThisWeekResetsMonthlyAndLeadsToTheOtherMenus()
    {
        NMenuManager menus = BuildMenus();
        var hunt = Field.Get<MenuTreasureHunt>(menus, "m_MenuTreasureHunt");
        // Weeks run in cycles of four: weeks 9 gives week 2 of the cycle, whose token limit is 20.
        int weeks = HuntWeeks(), week = weeks % 4 + 1, limit = new[] { 10, 20, 40, 40 }[week - 1];
        // Starting the menus already stored the current week and the month (weeks / 4).
        Assert.Equal(weeks, SaveData.LastOpenTreasureHuntWeek);
        Assert.Equal(weeks / 4, SaveData.LastOpenTreasureHuntMonth);

        // Storing the previous month makes the next display run the monthly reset: completion
        // cleared, tokens zeroed, reward set back to 1.
        SaveData.LastOpenTreasureHuntMonth = weeks / 4 - 1;
        SaveData.WeekOneCompleted = true;
        SaveData.Week1TokenAmount = 7;
        SaveData.RewardSet = 5;
        menus.DisplayTreasureHuntMenu();
        Assert.False(SaveData.WeekOneCompleted);
        Assert.Equal(0, SaveData.Week1TokenAmount);
        Assert.Equal(1, SaveData.RewardSet);
        Assert.Equal(new[] { "2,500金币!", "大礼包!", "10个钻石!", "10个钻石!" }[week - 1], hunt.rewardDescriptionText.text);
        Assert.Equal(weeks / 4, SaveData.LastOpenTreasureHuntMonth);

        // Half the limit of saves: a limit of 20 gives 10 tokens, shown as "10/20" with a
        // half-full bar.
        for (int i = 0; i < limit / 2; i++)
        {
            hunt.SaveTokens();
        }
        Assert.True(hunt.CanSpawnTreasureTokens());
        Assert.Equal(limit, hunt.GetTokenLimit());
        hunt.Show();
        Assert.Equal(limit / 2 + "/" + limit, hunt.completionText.text);
        Assert.Equal(0.5f, hunt.objectiveCompletionFill.fillAmount);
        // Week 4 of the cycle has no button of its own, so Math.Min picks week 3's button as the
        // current one.
        Assert.Equal("当前", new[] { hunt.week1ButtonStatusText, hunt.week2ButtonStatusText, hunt.week3ButtonStatusText }[Math.Min(week, 3) - 1].text);

        // The clock can tick during the frame, so the text may match either reading.
        string before = HuntTimeLeft();
        EngineHost.RunFrames(1);
        Assert.Contains(hunt.timeLeftText.text, new[] { before, HuntTimeLeft() });

        // Week 1 has no week behind it, so there the next week's panel is the one that is not current.
        Click(hunt, week == 1 ? "Week2Button" : "Week1Button");
        if (week == 1)
        {
            Assert.Equal("未开放", hunt.rewardDescriptionText.text);
            Assert.True(hunt.objectiveUnknownText.activeSelf);
        }
        else
        {
            // A past week's panel is dimmed to alpha 0.5, shows "0/10" and marks the week failed.
            Assert.Equal(0.5f, hunt.completionText.color.a);
            Assert.Equal("0/10", hunt.completionText.text);
            Assert.True(hunt.objectiveFailedImage.gameObject.activeSelf);
        }

        // Leaving for the awards menu closes the hunt.
        hunt.awardsButton.onClick.Invoke();
        Assert.False(hunt.gameObject.activeSelf);
        Assert.True(menus.m_MenuAwards.gameObject.activeSelf);
        menus.ClearToMainMenu();
        menus.DisplayTreasureHuntMenu();
        // The tasks button opens the missions menu on its tasks tab.
        hunt.tasksButton.onClick.Invoke();
        Assert.Equal((int)IAPPanel.TABS.TASKS, menus.m_MenuMissions.lastOpenTab);
        Assert.True(menus.m_MenuMissions.gameObject.activeSelf);
    }

    [Fact]
    public void TreasureHuntPaysEachCompletedWeeksRewardOfEachSetOnce()
    {
        // Per reward set, per week 1 to 3: which of the wallet's counts below grows, and by how much.
        int[,,] rewards =
        {
            { { 0, 2500 }, { 5, 1 }, { 2, 10 } },
            { { 1, 5 }, { 4, 3 }, { 5, 1 } },
            { { 2, 2 }, { 0, 5000 }, { 1, 20 } },
            { { 3, 3 }, { 1, 10 }, { 4, 6 } },
            { { 4, 1 }, { 2, 6 }, { 0, 10000 } },
        };
        NMenuManager menus = BuildMenus();
        var hunt = Field.Get<MenuTreasureHunt>(menus, "m_MenuTreasureHunt");
        Func<int[]> wallet = () => new[] { SaveData.Coins, SaveData.Helmet, SaveData.Gems, SaveData.UnopenedBoxes, SaveData.SuperBoost, SaveData.UnopenedMegaBoxes };
        for (int set = 1; set <= 5; set++)
        {
            SaveData.RewardSet = set;
            // Every week completed and none claimed, so each panel offers its claim.
            SaveData.WeekOneCompleted = SaveData.WeekTwoCompleted = SaveData.WeekThreeCompleted = true;
            SaveData.Week1RewardClaimed = SaveData.Week2RewardClaimed = SaveData.Week3RewardClaimed = false;
            hunt.Show();
            for (int week = 1; week <= 3; week++)
            {
                // Selecting a week's panel shows the claim button while its reward is unclaimed.
                Click(hunt, "Week" + week + "Button");
                Assert.True(hunt.claimRewardButton.gameObject.activeSelf);
                int[] was = wallet();
                hunt.claimRewardButton.onClick.Invoke();
                int[] gain = wallet().Zip(was, (a, b) => a - b).ToArray();
                Assert.Equal(rewards[set - 1, week - 1, 1], gain[rewards[set - 1, week - 1, 0]]);
                // Exactly one wallet count may change per claim.
                Assert.Equal(1, gain.Count(g => g != 0));
                // Reselecting the week after claiming hides the button, so a reward is paid once.
                Click(hunt, "Week" + week + "Button");
                Assert.False(hunt.claimRewardButton.gameObject.activeSelf);
            }
        }

        // In the cycle's fourth week the menu opens on week 3's panel, whose claim pays week 3's reward.
        Field.Set(hunt, "startDate", DateTime.Now.AddDays(-22));
        SaveData.Week3RewardClaimed = false;
        hunt.Show();
        int coins = SaveData.Coins;
        hunt.claimRewardButton.onClick.Invoke();
        Assert.Equal(coins + 10000, SaveData.Coins);
        Assert.True(SaveData.Week3RewardClaimed);
    }

    [Fact]
    public void DailyTaskTabShowsTheStreakTheWordAndTheTimeToMidnight()
    {
        NMenuManager menus = BuildMenus();
        MenuMissions missions = menus.m_MenuMissions;
        var panel = Field.Get<DailyTaskPanel>(missions, "m_DailyTaskPanel");
        string word = DailyTaskManager.Manager.GetCurrentWord().ToUpper();
        // Today's date in the store means no new-day reset runs on display.
        SaveData.DailyWordDate = DateTime.Today.ToString("yyyy-MM-dd");
        SaveData.CurrentDay = 3;
        SaveData.DailyWordLetters = 2;
        missions.goToTaskTab = true;
        menus.DisplayMissionsMenu();
        // With CurrentDay 3, tab 4 is labelled as today, tab 3 is ticked and tab 5 is not.
        Assert.Equal(new[] { "第1天", "第3天", "今天", "第5天" }, new[] { panel.Day1, panel.Day3, panel.Day4, panel.Day5 }.Select(d => d.TabDayLabel.text));
        Assert.True(panel.DayTab3.greenTick.activeSelf);
        Assert.False(panel.DayTab5.greenTick.activeSelf);
        Assert.Equal(2 * 87f / 2175f, Field.Get<ScrollRect>(panel, "scrollView").horizontalNormalizedPosition);
        Assert.Equal(word, panel.wordBack.text);
        // Only the first DailyWordLetters letters of the word are shown as collected.
        Assert.Equal(word.Substring(0, 2), panel.LettersLabel.text);
        Assert.False(panel.tommorow.activeSelf);

        // Finishing the word on day 4 keeps today on tab 4, ticks it, shows the come-back-tomorrow
        // note and hides the letters.
        SaveData.CurrentDay = 4;
        SaveData.DailyWordCompleted = true;
        missions.Show();
        Assert.Equal("今天", panel.Day4.TabDayLabel.text);
        Assert.True(panel.DayTab4.greenTick.activeSelf);
        Assert.True(panel.tommorow.activeSelf);
        Assert.False(panel.lettersHold.activeSelf);

        // A new day clears the letters and the completed flag, and today moves on.
        SaveData.DailyWordDate = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
        missions.Show();
        Assert.Equal("", panel.LettersLabel.text);
        Assert.Equal("今天", panel.Day5.TabDayLabel.text);
        Assert.False(panel.tommorow.activeSelf);

        EngineHost.RunFrames(1);
        if (panel.TimeRemainingLabel.text == "")
        {
            // The label is first written when the seconds read other than zero.
            Thread.Sleep(1000);
            EngineHost.RunFrames(1);
        }
        // The countdown to midnight may trail the clock by a second or lead slightly, hence the
        // range from -1 to +2 seconds.
        TimeSpan left = DateTime.Today.AddDays(1) - DateTime.Now;
        Assert.InRange(TimeSpan.Parse(panel.TimeRemainingLabel.text).TotalSeconds, left.TotalSeconds - 1, left.TotalSeconds + 2);
    }
}
