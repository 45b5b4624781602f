/*
 * Drives a daily-reward panel for a 30-day streak, reading all state from the
 * DailyTaskManager.Manager singleton and writing it into UI references assigned in the inspector.
 * UpdateLetters either shows the current word with the letters collected so far, via
 * ConstructWord, or swaps to the tommorow object when no word is available. UpdateTabs scrolls the
 * tab strip toward the latest completed day and, for each of the 30 day slots, sets the label on
 * the matching RewardTab and greys or ungreys the matching DayTab. Unity calls UpdateTabs again on
 * every pause or resume, and Update counts down to local midnight once per second into
 * TimeRemainingLabel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The methods here null-check only TabDayLabel in RewardTab.SetAsIncomplete and the optional
/// coin2/prizetext2 pair in DayTab, so any other unassigned reference throws at the first call that
/// touches it.
/// </summary>
public class DailyTaskPanel : MonoBehaviour
{
    /// <summary>
    /// The manager's WordAvailable flag picks one of two views; each branch keeps LettersLabel and
    /// lettersHold in the opposite active state to tommorow.
    /// </summary>
    public void UpdateLetters()
    {
        if (DailyTaskManager.Manager.WordAvailable)
        {
            LettersLabel.gameObject.SetActive (true);
            lettersHold.gameObject.SetActive (true);
            tommorow.SetActive(false);
            // ConstructWord runs only in this branch, so the letter texts are refreshed only while
            // a word is available and keep their last text while hidden.
            ConstructWord ();
        }
        else
        {
            LettersLabel.gameObject.SetActive (false);
            tommorow.SetActive(true);
            lettersHold.gameObject.SetActive (false);

            int daysCompleted =
                DailyTaskManager.Manager.GetDaysCompleted ();
        }
    }

    /// <summary>
    /// Writes the whole current word into wordBack and the collected prefix of that word into
    /// LettersLabel, so the collected letters appear in order over the full word.
    /// </summary>
    void ConstructWord()
    {
        // Upper-casing once here means both texts show capitals however the manager stores the
        // word.
        string word = DailyTaskManager.Manager.GetCurrentWord().ToUpper();
        wordBack.text = word;
        string collectedLetters = string.Empty;
        // The letter count is re-read on each pass and caps the prefix at the word length; with
        // the word "apple" and 3 letters collected the result is "APP", with 0 it is empty, and
        // with 9 it is the full "APPLE".
        for (int i = 0; i < word.Length; i++)
        {
            if (i < DailyTaskManager.Manager.GetNumLettersCollected())
            {
                collectedLetters += word[i];
            }
        }
        LettersLabel.text = collectedLetters;

    }	
    /// <summary>
    /// Unity calls this with true when the app is paused and false when it resumes, and both cases
    /// redraw the tabs so the streak state stays current after time away.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) {
        UpdateTabs();
    }
    public void UpdateDayTabs()
    {
        int tasksCompleted = DailyTaskManager.Manager.GetDaysCompleted();
        int todaysTaskNumber = DailyTaskManager.Manager.GetCurrentDayIntoStreak();
    }
    /// <summary>
    /// Slot N (Day N and DayTab N) is complete when tasksCompleted is greater than N-1, and is
    /// today's slot when todaysTaskNumber equals N-1, so todaysTaskNumber is used as a zero-based
    /// slot index. Each block below repeats that test for one slot in order from 1 to 30.
    /// </summary>
    public void UpdateTabs()
    {
        int tasksCompleted = DailyTaskManager.Manager.GetDaysCompleted();
        int todaysTaskNumber = DailyTaskManager.Manager.GetCurrentDayIntoStreak();
        // 2175 is 25 times 87, so this reduces to (tasksCompleted - 1) / 25: 1 completed gives 0,
        // 13 gives 12/25 = 0.48, and 26 gives 1.
        float pos = (tasksCompleted - 1f) * 87f / 2175f;
        // Clamps the result into the 0 to 1 range the scroll view accepts; with 0 completed the
        // raw value would be -0.04, and from 26 on it would pass 1.
        if (tasksCompleted <= 0) pos = 0;
        else if (tasksCompleted >= 26) pos = 1;

        // Setting the normalized position moves the strip horizontally, where 0 is the left end
        // and 1 the right end.
        scrollView.horizontalNormalizedPosition = pos;
        // Day 1 has only two states: complete, or shown as today and ungreyed; unlike later slots
        // it does not check todaysTaskNumber in its incomplete branch.
        if (tasksCompleted > 0)
        {
            // A completed slot that is also today's slot keeps the 今天 label instead of its day
            // label, and its DayTab is greyed with the tick shown.
            Day1.SetAsComplete(todaysTaskNumber != 0 ? "第1天" : "今天");
            DayTab1.GreyOut();
        }
        else
        {
            Day1.SetAsTodayIncomplete();
            DayTab1.UnGreyOut();
        }

        // From Day 2 on, an incomplete slot is either today's slot or a future slot; only the
        // future case also calls UnGreyOut.
        if (tasksCompleted > 1)
        {
            Day2.SetAsComplete(todaysTaskNumber != 1 ? "第2天" : "今天");
            DayTab2.GreyOut();
        }
        else
        {
            // For today's incomplete slot only the label changes, so DayTab2 keeps whatever grey
            // state it already had.
            if (todaysTaskNumber == 1)
            {
                Day2.SetAsTodayIncomplete();
            }
            else
            {
                // A future slot shows its own day label and restores the full-colour tab with coin
                // and prize visible.
                Day2.SetAsIncomplete("第2天");
                DayTab2.UnGreyOut();
            }
        }

        if (tasksCompleted > 2)
        {
            Day3.SetAsComplete(todaysTaskNumber != 2 ? "第3天" : "今天");
            DayTab3.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 2)
            {
                Day3.SetAsTodayIncomplete();
            }
            else
            {
                Day3.SetAsIncomplete("第3天");
                DayTab3.UnGreyOut();
            }
        }

        if (tasksCompleted > 3)
        {
            Day4.SetAsComplete(todaysTaskNumber != 3 ? "第4天" : "今天");
            DayTab4.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 3)
            {
                Day4.SetAsTodayIncomplete();
            }
            else
            {
                Day4.SetAsIncomplete("第4天");
                DayTab4.UnGreyOut();
            }
        }

        if (tasksCompleted > 4)
        {
            Day5.SetAsComplete(todaysTaskNumber != 4 ? "第5天" : "今天");
            DayTab5.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 4)
            {
                Day5.SetAsTodayIncomplete();
            }
            else
            {
                Day5.SetAsIncomplete("第5天");
                DayTab5.UnGreyOut();
            }
        }
        if (tasksCompleted > 5)
        {
            Day6.SetAsComplete(todaysTaskNumber != 5 ? "第6天" : "今天");
            DayTab6.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 5)
            {
                Day6.SetAsTodayIncomplete();
            }
            else
            {
                Day6.SetAsIncomplete("第6天");
                DayTab6.UnGreyOut();
            }
        }

        if (tasksCompleted > 6)
        {
            Day7.SetAsComplete(todaysTaskNumber != 6 ? "第7天" : "今天");
            DayTab7.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 6)
            {
                Day7.SetAsTodayIncomplete();
            }
            else
            {
                Day7.SetAsIncomplete("第7天");
                DayTab7.UnGreyOut();
            }
        }

        if (tasksCompleted > 7)
        {
            Day8.SetAsComplete(todaysTaskNumber != 7 ? "第8天" : "今天");
            DayTab8.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 7)
            {
                Day8.SetAsTodayIncomplete();
            }
            else
            {
                Day8.SetAsIncomplete("第8天");
                DayTab8.UnGreyOut();
            }
        }

        if (tasksCompleted > 8)
        {
            Day9.SetAsComplete(todaysTaskNumber != 8 ? "第9天" : "今天");
            DayTab9.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 8)
            {
                Day9.SetAsTodayIncomplete();
            }
            else
            {
                Day9.SetAsIncomplete("第9天");
                DayTab9.UnGreyOut();
            }
        }

        if (tasksCompleted > 9)
        {
            Day10.SetAsComplete(todaysTaskNumber != 9 ? "第10天" : "今天");
            DayTab10.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 9)
            {
                Day10.SetAsTodayIncomplete();
            }
            else
            {
                Day10.SetAsIncomplete("第10天");
                DayTab10.UnGreyOut();
            }
        }
        if (tasksCompleted > 10)
        {
            Day11.SetAsComplete(todaysTaskNumber != 10 ? "第11天" : "今天");
            DayTab11.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 10)
            {
                Day11.SetAsTodayIncomplete();
            }
            else
            {
                Day11.SetAsIncomplete("第11天");
                DayTab11.UnGreyOut();
            }
        }

        if (tasksCompleted > 11)
        {
            Day12.SetAsComplete(todaysTaskNumber != 11 ? "第12天" : "今天");
            DayTab12.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 11)
            {
                Day12.SetAsTodayIncomplete();
            }
            else
            {
                Day12.SetAsIncomplete("第12天");
                DayTab12.UnGreyOut();
            }
        }

        if (tasksCompleted > 12)
        {
            Day13.SetAsComplete(todaysTaskNumber != 12 ? "第13天" : "今天");
            DayTab13.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 12)
            {
                Day13.SetAsTodayIncomplete();
            }
            else
            {
                Day13.SetAsIncomplete("第13天");
                DayTab13.UnGreyOut();
            }
        }

        if (tasksCompleted > 13)
        {
            Day14.SetAsComplete(todaysTaskNumber != 13 ? "第14天" : "今天");
            DayTab14.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 13)
            {
                Day14.SetAsTodayIncomplete();
            }
            else
            {
                Day14.SetAsIncomplete("第14天");
                DayTab14.UnGreyOut();
            }
        }

        if (tasksCompleted > 14)
        {
            Day15.SetAsComplete(todaysTaskNumber != 14 ? "第15天" : "今天");
            DayTab15.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 14)
            {
                Day15.SetAsTodayIncomplete();
            }
            else
            {
                Day15.SetAsIncomplete("第15天");
                DayTab15.UnGreyOut();
            }
        }
        if (tasksCompleted > 15)
        {
            Day16.SetAsComplete(todaysTaskNumber != 15 ? "第16天" : "今天");
            DayTab16.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 15)
            {
                Day16.SetAsTodayIncomplete();
            }
            else
            {
                Day16.SetAsIncomplete("第16天");
                DayTab16.UnGreyOut();
            }
        }

        if (tasksCompleted > 16)
        {
            Day17.SetAsComplete(todaysTaskNumber != 16 ? "第17天" : "今天");
            DayTab17.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 16)
            {
                Day17.SetAsTodayIncomplete();
            }
            else
            {
                Day17.SetAsIncomplete("第17天");
                DayTab17.UnGreyOut();
            }
        }

        if (tasksCompleted > 17)
        {
            Day18.SetAsComplete(todaysTaskNumber != 17 ? "第18天" : "今天");
            DayTab18.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 17)
            {
                Day18.SetAsTodayIncomplete();
            }
            else
            {
                Day18.SetAsIncomplete("第18天");
                DayTab18.UnGreyOut();
            }
        }

        if (tasksCompleted > 18)
        {
            Day19.SetAsComplete(todaysTaskNumber != 18 ? "第19天" : "今天");
            DayTab19.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 18)
            {
                Day19.SetAsTodayIncomplete();
            }
            else
            {
                Day19.SetAsIncomplete("第19天");
                DayTab19.UnGreyOut();
            }
        }

        if (tasksCompleted > 19)
        {
            Day20.SetAsComplete(todaysTaskNumber != 19 ? "第20天" : "今天");
            DayTab20.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 19)
            {
                Day20.SetAsTodayIncomplete();
            }
            else
            {
                Day20.SetAsIncomplete("第20天");
                DayTab20.UnGreyOut();
            }
        }
        if (tasksCompleted > 20)
        {
            Day21.SetAsComplete(todaysTaskNumber != 20 ? "第21天" : "今天");
            DayTab21.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 20)
            {
                Day21.SetAsTodayIncomplete();
            }
            else
            {
                Day21.SetAsIncomplete("第21天");
                DayTab21.UnGreyOut();
            }
        }
        if (tasksCompleted > 21)
        {
            Day22.SetAsComplete(todaysTaskNumber != 21 ? "第22天" : "今天");
            DayTab22.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 21)
            {
                Day22.SetAsTodayIncomplete();
            }
            else
            {
                Day22.SetAsIncomplete("第22天");
                DayTab22.UnGreyOut();
            }
        }
        if (tasksCompleted > 22)
        {
            Day23.SetAsComplete(todaysTaskNumber != 22 ? "第23天" : "今天");
            DayTab23.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 22)
            {
                Day23.SetAsTodayIncomplete();
            }
            else
            {
                Day23.SetAsIncomplete("第23天");
                DayTab23.UnGreyOut();
            }
        }
        if (tasksCompleted > 23)
        {
            Day24.SetAsComplete(todaysTaskNumber != 23 ? "第24天" : "今天");
            DayTab24.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 23)
            {
                Day24.SetAsTodayIncomplete();
            }
            else
            {
                Day24.SetAsIncomplete("第24天");
                DayTab24.UnGreyOut();
            }
        }
        if (tasksCompleted > 24)
        {
            Day25.SetAsComplete(todaysTaskNumber != 24 ? "第25天" : "今天");
            DayTab25.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 24)
            {
                Day25.SetAsTodayIncomplete();
            }
            else
            {
                Day25.SetAsIncomplete("第25天");
                DayTab25.UnGreyOut();
            }
        }
        if (tasksCompleted > 25)
        {
            Day26.SetAsComplete(todaysTaskNumber != 25 ? "第26天" : "今天");
            DayTab26.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 25)
            {
                Day26.SetAsTodayIncomplete();
            }
            else
            {
                Day26.SetAsIncomplete("第26天");
                DayTab26.UnGreyOut();
            }
        }
        if (tasksCompleted > 26)
        {
            Day27.SetAsComplete(todaysTaskNumber != 26 ? "第27天" : "今天");
            DayTab27.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 26)
            {
                Day27.SetAsTodayIncomplete();
            }
            else
            {
                Day27.SetAsIncomplete("第27天");
                DayTab27.UnGreyOut();
            }
        }
        if (tasksCompleted > 27)
        {
            Day28.SetAsComplete(todaysTaskNumber != 27 ? "第28天" : "今天");
            DayTab28.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 27)
            {
                Day28.SetAsTodayIncomplete();
            }
            else
            {
                Day28.SetAsIncomplete("第28天");
                DayTab28.UnGreyOut();
            }
        }
        if (tasksCompleted > 28)
        {
            Day29.SetAsComplete(todaysTaskNumber != 28 ? "第29天" : "今天");
            DayTab29.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 28)
            {
                Day29.SetAsTodayIncomplete();
            }
            else
            {
                Day29.SetAsIncomplete("第29天");
                DayTab29.UnGreyOut();
            }
        }

        // Slot 30 is the last; tasksCompleted above 29 marks every slot complete, while the scroll
        // position already reached 1 at 26.
        if (tasksCompleted > 29)
        {
            Day30.SetAsComplete(todaysTaskNumber != 29 ? "第30天" : "今天");
            DayTab30.GreyOut();
        }
        else
        {
            if (todaysTaskNumber == 29)
            {
                Day30.SetAsTodayIncomplete();
            }
            else
            {
                Day30.SetAsIncomplete("第30天");
                DayTab30.UnGreyOut();
            }
        }

    }

    [Serializable]
    public class RewardImage
    {
        public GameObject parent;

    }

    /// <summary>
    /// Holds the label shown on one day slot; UpdateTabs calls exactly one of the three setters per
    /// slot on every refresh.
    /// </summary>
    [Serializable]
    public class RewardTab
    {
        public GameObject ParentObject;
        public Text TabDayLabel;

        /// <summary>
        /// The caller passes either the day label or 今天, depending on whether this slot is today's.
        /// </summary>
        public void SetAsComplete(string day)
        {
            TabDayLabel.text = day;
        }

        /// <summary>
        /// Always writes the fixed 今天 text, ignoring the slot's own day label.
        /// </summary>
        public void SetAsTodayIncomplete()
        {
            TabDayLabel.text = "今天";
        }

        /// <summary>
        /// The only setter that tolerates an unassigned TabDayLabel; the other two throw if it is
        /// missing.
        /// </summary>
        public void SetAsIncomplete(string day)
        {
            if(TabDayLabel != null)
                TabDayLabel.text = day;
        }
    }

    /// <summary>
    /// Visual state of one day slot: background and day text colour, a tick, and one or two coin
    /// and prize displays toggled as a group.
    /// </summary>
    [Serializable]
    public class DayTab
    {
        public GameObject greenTick;
        public Image back;
        public Image coin;
        public Image coin2;
        public Text dayText;
        public Text prizeText;
        public Text prizetext2;

        /// <summary>
        /// Copies the current background colour so its alpha is kept, then sets red, green and blue
        /// all to 0.7, giving a grey.
        /// </summary>
        public void GreyOut()
        {
            Color tc = back.color;
            tc.b = 0.7f;
            tc.r = tc.g = tc.b;
            back.color = tc;
            // The day text takes the exact same colour, alpha included, so it matches the
            // background tint.
            dayText.color = tc;
            greenTick.SetActive(true);
            coin.gameObject.SetActive(false);
            prizeText.gameObject.SetActive(false);
            // The second coin and prize pair is optional, and both must be assigned for either to
            // be toggled.
            if(coin2 != null && prizetext2 != null)
            {
                coin2.gameObject.SetActive(false);
                prizetext2.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Mirror of GreyOut: red, green and blue go to 1 (white at the background's alpha), the
        /// tick hides, and the prize displays show again.
        /// </summary>
        public void UnGreyOut()
        {
            Color tc = back.color;
            tc.b = 1f;
            tc.r = tc.g = tc.b;
            back.color = tc;
            dayText.color = tc;
            greenTick.SetActive(false);
            coin.gameObject.SetActive(true);
            prizeText.gameObject.SetActive(true);
            if (coin2 != null && prizetext2 != null)
            {
                coin2.gameObject.SetActive(true);
                prizetext2.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Day N here and DayTab N below describe the same slot; UpdateTabs uses both with the same N,
    /// so they must be assigned to matching tabs.
    /// </summary>
    public RewardTab Day1;
    public RewardTab Day2;
    public RewardTab Day3;
    public RewardTab Day4;
    public RewardTab Day5;
    public RewardTab Day6;
    public RewardTab Day7;
    public RewardTab Day8;
    public RewardTab Day9;
    public RewardTab Day10;
    public RewardTab Day11;
    public RewardTab Day12;
    public RewardTab Day13;
    public RewardTab Day14;
    public RewardTab Day15;
    public RewardTab Day16;
    public RewardTab Day17;
    public RewardTab Day18;
    public RewardTab Day19;
    public RewardTab Day20;
    public RewardTab Day21;
    public RewardTab Day22;
    public RewardTab Day23;
    public RewardTab Day24;
    public RewardTab Day25;
    public RewardTab Day26;
    public RewardTab Day27;
    public RewardTab Day28;
    public RewardTab Day29;
    public RewardTab Day30;

    public DayTab DayTab1;
    public DayTab DayTab2;
    public DayTab DayTab3;
    public DayTab DayTab4;
    public DayTab DayTab5;
    public DayTab DayTab6;
    public DayTab DayTab7;
    public DayTab DayTab8;
    public DayTab DayTab9;
    public DayTab DayTab10;
    public DayTab DayTab11;
    public DayTab DayTab12;
    public DayTab DayTab13;
    public DayTab DayTab14;
    public DayTab DayTab15;
    public DayTab DayTab16;
    public DayTab DayTab17;
    public DayTab DayTab18;
    public DayTab DayTab19;
    public DayTab DayTab20;
    public DayTab DayTab21;
    public DayTab DayTab22;
    public DayTab DayTab23;
    public DayTab DayTab24;
    public DayTab DayTab25;
    public DayTab DayTab26;
    public DayTab DayTab27;
    public DayTab DayTab28;
    public DayTab DayTab29;
    public DayTab DayTab30;

    /// <summary>
    /// The horizontal scroll view that UpdateTabs positions so the latest completed day is in view.
    /// </summary>
    [SerializeField] ScrollRect scrollView;

    public Text TimeRemainingLabel;

    /// <summary>
    /// Last seconds value written to the countdown; it starts at 0, so if the first frame falls on
    /// second 0 the label waits until the next second to fill.
    /// </summary>
    private int m_PreviousSecond;
	// Update is called once per frame
	void Update ()
	{
	    // Time left until the next local midnight; since DateTime.Now is not earlier than
	    // DateTime.Today, the span lies between 0 and one day.
	    TimeSpan span = DateTime.Today.AddDays(1) - DateTime.Now;

        // Comparing only the seconds component limits the text rebuild to once per second instead
        // of every frame.
        if(span.Seconds != m_PreviousSecond)
	    {
            m_PreviousSecond = span.Seconds;
            // Numbers with a one-character string form get a leading zero, so 5 hours, 3 minutes
            // and 9 seconds becomes "05:03:09".
            string hours =  (span.Hours.ToString().Length != 1 ?   string.Empty : "0") + span.Hours;
            string minutes = (span.Minutes.ToString().Length != 1 ?   string.Empty : "0") + span.Minutes;
            string seconds = (span.Seconds.ToString().Length != 1 ? string.Empty : "0") + span.Seconds;

            TimeRemainingLabel.text = hours + ":" + minutes + ":" + seconds;
	    }
	}

    /// <summary>
    /// LettersLabel shows the collected prefix, wordBack the full word, and lettersHold and
    /// tommorow are the two containers UpdateLetters switches between.
    /// </summary>
    public Text LettersLabel;
    public Text wordBack;
    public GameObject lettersHold;
    public GameObject tommorow;
}
