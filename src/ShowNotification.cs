/*
 * Schedules the game's local notifications through the native plugin and records analytics when
 * the game is opened from one of them. Start and resuming the app cancel all pending
 * notifications. Pausing the app schedules a fresh set, and quitting does the same and also adds
 * two-minute piñata reminders. Each notification has an integer id: 1 and 2 are the daily
 * messages, 6–49 are bribes, and 60–68 are piñata, weekend and pet-happiness messages.
 * LogFromNotificationEvent maps those same ids back to analytics labels. The scheduling reads
 * SaveData, the linked MenuPinata and MenuCharacterSelect.Manager, and it turns each target clock
 * time into an hour delay before handing it to the plugin.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

public class ShowNotification : MonoBehaviour
{
	//Link this in the inspector. It is the script for the Pinata Menu.
	[SerializeField]
	private MenuPinata MenuPin;

	//This is stored for legacy reasons. Used to be used a lot more.
	private int APILevel;

	//Has the notifications been set up?
	private bool notifsSet;

	//A string array that stores the notification messages for the Pet Notifications.
	private string[] notifs = new string[]
    {
        "你的宠物们想你啦! 回来跑一局吧!",
        "回来和宠物们一起快乐的跑吧!",
        "呜呼! 带着你的小狗去城里散步吧!",
		"呜呼! 带你的小狗狗去公园跑跑吧!",
        "喵! 你的小懒猫需要关心了!",
        "嘤嘤! 你的小兔子想出去玩!",
    };

	//A list that holds the amounts (in coins) of money you will get from each bribe you miss.
	//The index corresponds with the day. So index 0 is day 1 and so on.
	private int[] moneyBribe = new int[] 
    {0, 0, 400, 500, 600, 750, 900, 1000, 1250, 1500, 1750, 2000 };

    string notifTitle = "Pet Run";

	void Start()
	{

        APILevel = GetSDKLevel();
        Debug.Log("Device API level = " + APILevel);

		int launchedFromNotification = -1;
		// FromNotification gives the id of the notification that opened the app; a value below
		// zero means the app was not opened from one, so nothing is logged.
		launchedFromNotification = PluginInterface.NativeInstance.FromNotification();
		Debug.Log("From notification " + launchedFromNotification);
		if (launchedFromNotification >= 0) {
			StartCoroutine(LogFromNotificationEvent(launchedFromNotification));
		}

		PluginInterface.NativeInstance.RequestNotificationPermission();
		// Notifications left over from the last pause or quit are removed here; they are scheduled
		// again the next time the app pauses.
		PluginInterface.NativeInstance.CancelNotifications();
    }

    

    public int GetSDKLevel()
    {
        // APILevel stays at 0 because of this, so every GetNotifMessage check against 23 takes the
        // plain-text branch without emoji.
        return 0;
    }

	IEnumerator LogFromNotificationEvent(int notificationId)
	{
		// The event is logged five seconds after startup, measured in unscaled real time so that
		// time scaling does not change the delay.
		yield return new WaitForSecondsRealtime(5);

		switch (notificationId) {
			case 60:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Pinata", "active_Pin Cracked", 0);
				break;
			case 61:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Pinata", "active_Pin Available", 0);
				break;
			case 62:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Pinata", "Pin Available", 0);
				break;
			case 63:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Pinata", "Pin Cracked", 0);
				break;
			case 64:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Pinata", "Free Pin Ready", 0);
				break;
			case 65:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Daily Event", GetNotifMessage(7), 0);
				break;
			case 66:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Daily Event", GetNotifMessage(8), 0);
				break;
			case 67:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Happiness", "Unhappy", 0);
				break;
			case 68:
				PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Happiness", "VeryUnhappy", 0);
				break;
			default:
				if (notificationId == 1)
				{
					PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Daily Reward", GetNotifMessage(1), 0);
				}
				else
				{
					if (notificationId == 2)
					{
						PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "24 Hour", GetNotifMessage(2), 0);
					}
					else
					{
						// Any id that is not 1, 2 or 60–68 is treated as a bribe. Bribes are
						// scheduled with id day + 4 in SetUpNotifications, so subtracting 4 gives
						// the day back; for example, id 9 gives day 5 and 750 coins.
						PluginInterface.GoogleAnalyticsInstance.LogEvent("Notification", "Bribe", GetBribeString(notificationId - 4), 0);
					}
				}
				break;
		}
    }

    void Update()
    {
    }

	void OnApplicationPause(bool pause)
	{
		// Going to the background schedules everything, and coming back cancels it, so pending
		// notifications only exist while the app is not in use.
		if (pause) {
			SetUpNotifications ();
		} else {
			Debug.Log ("Cancelling Notifications");
			PluginInterface.NativeInstance.CancelNotifications ();
		}
	}

	void OnApplicationQuit()
	{
		notifsSet = false;
		SetUpNotifications();
		// Only the quit path adds the two-minute piñata reminders (ids 60 and 61) on top of the
		// regular set.
		SetUpTwoMinNotifs();
	}

	void SetUpNotifications()
	{
        double delay;

        if (!SaveData.DailyWordCompleted)
        {
            // This gives the hours from now until 16:00 today. The value is negative once 16:00
            // has passed, so the daily-word reminder is then skipped instead of being set in the
            // past.
            delay = GetTimeUntilNotification(16, 0);
            if (delay > 0)
            {
                SetTimedNotification(1, delay, notifTitle, GetNotifMessage(1));
            }
        }

        // Tomorrow at 8:45. The day may go past the end of the month, which the three-argument
        // overload carries into the next month.
        delay = GetTimeUntilNotification(System.DateTime.Now.Day + 1, 8, 45);
        SetTimedNotification(2, delay, notifTitle, GetNotifMessage(2));

        //Setup the bribe notifications
        for (int i = 2; i < 46; ++i)
        {
            double bribeDelay = GetTimeUntilNotification(System.DateTime.Now.Day + i, 8, 45);
            // Day i is scheduled with id i + 4, which fills ids 6 through 49 at 8:45 each day.
            // Those ids stay clear of 1, 2 and 60–68, and the analytics handler undoes the offset.
            SetTimedNotification(i + 4, bribeDelay, notifTitle, GetBribeString(i));
            
        }

        //If the player has a piñata to open but they don't know about it
        if (!MenuPin.canOpenRegularPinata && SaveData.Pinatas > 0)
        {
            // With no RegularPinataStart recorded, the piñata has not been started; it is
            // announced as ready (id 62). With a start time, it is announced as cracked (id 63).
            if (string.IsNullOrEmpty(SaveData.RegularPinataStart))
            {
                // Quiet hours run from 21:00 to 09:00. If three hours from now falls in them, the
                // reminder moves to the next 9:00, today before 9:00 and else tomorrow; otherwise it
                // fires in three hours.
                if (HasFallenInTimespan(System.DateTime.Now.AddHours(3).TimeOfDay, new TimeSpan(21, 0, 0), new TimeSpan(9, 0, 0)))
                {
                    // Before 9:00 the target is 9:00 today, and otherwise it is 9:00 tomorrow. For
                    // example, at 19:00, three hours on is 22:00, which falls in quiet hours, so
                    // the reminder goes to 9:00 tomorrow.
                    SetTimedNotification(62, GetTimeUntilNotification(System.DateTime.Now.Day + (System.DateTime.Now.Hour < 9 ? 0 : 1), 9, 0), notifTitle, GetNotifMessage(5));
                }
                else
                {
                    SetTimedNotification(62, 3, notifTitle, GetNotifMessage(5));
                }
            }
            else
            {
                // The quiet-hours test here uses the moment the three-hour countdown ends, counted
                // from the stored start time, not from now.
                if (HasFallenInTimespan(DateTime.Parse(SaveData.RegularPinataStart).AddHours(3).TimeOfDay, new TimeSpan(21, 0, 0), new TimeSpan(9, 0, 0)))
                {
                    SetTimedNotification(63, GetTimeUntilNotification(System.DateTime.Now.Day + (System.DateTime.Now.Hour < 9 ? 0 : 1), 9, 0), notifTitle, GetNotifMessage(4));
                }
                else
                {
                    TimeSpan timeLeft = TimeUntilZero(DateTime.Parse(SaveData.RegularPinataStart), 3);
                    // This turns the remaining time into a clock time. For example, 14:50 plus
                    // 1h25m gives 15:75, which becomes 16:15; an hour past 23 falls on a later day.
                    int hour = System.DateTime.Now.Hour + timeLeft.Hours;
                    int min = System.DateTime.Now.Minute + timeLeft.Minutes;
                    if (min > 59)
                    {
                        hour++;
                        min -= 60;
                    }
                    // Hours beyond 23 become extra days. For example, at 22:30 with 2h45m left,
                    // hour 24 and minute 75 become hour 25 and minute 15, which gives day + 1 at
                    // 01:15.
                    SetTimedNotification(63, GetTimeUntilNotification(System.DateTime.Now.Day + timeLeft.Days + hour / 24, hour % 24, min), notifTitle, GetNotifMessage(4));
                }
            }
        }

        //If the player has the free piñata to open
        if (TimeUntilZero(DateTime.Parse(SaveData.FreePinataStart), 6).TotalHours <= 0)
        {
            // This branch runs when six hours have already passed since FreePinataStart, so the
            // free piñata is ready. Its quiet hours run from 21:00 to 10:00 with a four-hour
            // delay, and they use the same id 64 as the countdown branch.
            if (HasFallenInTimespan(System.DateTime.Now.AddHours(4).TimeOfDay, new TimeSpan(21, 0, 0), new TimeSpan(10, 0, 0)))
            {
                SetTimedNotification(64, GetTimeUntilNotification(System.DateTime.Now.Day + (System.DateTime.Now.Hour < 10 ? 0 : 1), 10, 0), notifTitle, GetNotifMessage(6));
            }
            else
            {
                SetTimedNotification(64, 4, notifTitle, GetNotifMessage(6));
            }
        }
        else
        {
            // If the six-hour countdown ends between 21:00 and 10:00, the reminder moves to the
            // next 10:00. Otherwise it fires when the countdown ends, worked out as in the regular
            // piñata case.
            if (HasFallenInTimespan(DateTime.Parse(SaveData.FreePinataStart).AddHours(6).TimeOfDay, new TimeSpan(21, 0, 0), new TimeSpan(10, 0, 0)))
            {
                SetTimedNotification(64, GetTimeUntilNotification(System.DateTime.Now.Day + (System.DateTime.Now.Hour < 10 ? 0 : 1), 10, 0), notifTitle, GetNotifMessage(6));
            }
            else
            {
                TimeSpan timeLeft = TimeUntilZero(DateTime.Parse(SaveData.FreePinataStart), 6);
                int hour = System.DateTime.Now.Hour + timeLeft.Hours;
                int min = System.DateTime.Now.Minute + timeLeft.Minutes;
                if (min > 59)
                {
                    hour++;
                    min -= 60;
                }
                SetTimedNotification(64, GetTimeUntilNotification(System.DateTime.Now.Day + timeLeft.Days + hour / 24, hour % 24, min), notifTitle, GetNotifMessage(6));
            }
        }

        //If today isn't Saturday, schedule the Super Saturday notification.
        if (System.DateTime.Now.DayOfWeek != DayOfWeek.Saturday)
        {
            int daysToAdd = 0;
            // Today is not Saturday, so the loop stops after one to six steps. On a Wednesday it
            // gives 3, for a reminder at 12:15 on Saturday.
            while (System.DateTime.Now.AddDays(daysToAdd).DayOfWeek != DayOfWeek.Saturday)
            {
                daysToAdd++;
            }
            SetTimedNotification(65, GetTimeUntilNotification(System.DateTime.Now.Day + daysToAdd, 12, 15), notifTitle, GetNotifMessage(7));
        }

		//If today isn't Sunday, schedule the Super Sunday notification.
		if (System.DateTime.Now.DayOfWeek != DayOfWeek.Sunday)
		{
            int daysToAdd = 0;
            while (System.DateTime.Now.AddDays(daysToAdd).DayOfWeek != DayOfWeek.Sunday)
            {
                daysToAdd++;
            }
            SetTimedNotification(66, GetTimeUntilNotification(System.DateTime.Now.Day + daysToAdd, 12, 15), notifTitle, GetNotifMessage(8));
		}

        //Sets up the unhappy pet notification
        if (MenuCharacterSelect.Manager.petHappiness[SaveData.CurrentCharacter] > 41)
        {
            // HappinessAtDateTime gives the moment happiness reaches 40.9, and the hours until
            // then are rounded to two decimals. The guard above 41 keeps this for pets that have
            // not yet dropped that far.
            SetTimedNotification(67, Math.Round((MenuCharacterSelect.Manager.HappinessAtDateTime(SaveData.CurrentCharacter, 40.9f) - DateTime.Now).TotalHours, 2), notifTitle, GetNotifMessage(9, SaveData.CurrentCharacter));
        }

		//Sets up the very unhappy pet notification
		if (MenuCharacterSelect.Manager.petHappiness[SaveData.CurrentCharacter] > 21)
		{
			// This works the same way for the very-unhappy level at 20.9, guarded above 21, with
			// id 68.
			SetTimedNotification(68, Math.Round((MenuCharacterSelect.Manager.HappinessAtDateTime(SaveData.CurrentCharacter, 20.9f) - DateTime.Now).TotalHours, 2), notifTitle, GetNotifMessage(10, SaveData.CurrentCharacter));
		}

		notifsSet = true;
    }

	void SetUpTwoMinNotifs()
	{
		if (MenuPin.canOpenRegularPinata) {
			// 0.033 hours is about 1.98 minutes, so this fires roughly two minutes after quitting.
			SetTimedNotification (60, 0.033f, notifTitle, GetNotifMessage(4));
		} 
		else if (SaveData.Pinatas > 0 && string.IsNullOrEmpty(SaveData.RegularPinataStart))
		{
			// This is the "ready to open" reminder, for piñatas that are owned but not yet
			// started; it is the same condition SetUpNotifications uses for id 62.
			SetTimedNotification (61, 0.033f, notifTitle, GetNotifMessage(5));
		}
	}

    double GetTimeUntilNotification(int h, int m)
    {
        DateTime now = System.DateTime.Now;
        DateTime notificationTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, h, m, 0);
        // The result is the time from now until h:m today, in hours rounded to two decimals. For
        // example, 1h20m ahead gives 1.33, and a time already past gives a negative value.
        return Math.Round((notificationTime - now).TotalHours, 2);
    }

    double GetTimeUntilNotification(int d, int h, int m)
    {
        DateTime now = System.DateTime.Now;
        int year = System.DateTime.Now.Year;
        int month = System.DateTime.Now.Month;

        int maxDays = DateTime.DaysInMonth(year, month);
        // A day number past the end of the month is carried into the following month, and once
        // more if needed, wrapping December into January. For example, Jan 30 + 45 gives d = 75,
        // which becomes 44 in February and then 16 in March.
        if (d > maxDays)
        {
            d -= maxDays;
            month += 1;
            if (month > 12)
            {
                month -= 12;
                year += 1;
            }

            int newMaxDays = DateTime.DaysInMonth(year, month);

            if (d > newMaxDays)
            {
                d -= newMaxDays;
                month += 1;
                if (month > 12)
                {
                    month -= 12;
                    year += 1;
                }
            }
        }

		DateTime notificationTime = new System.DateTime(year, month, d, h, m, 0, 0);
		return Math.Round((notificationTime - now).TotalHours, 2);
    }

    string GetBribeString(int day)
    {
        // Days above 11 all use the last entry, 2000 coins. Days 0 and 1 map to 0, and day 2 gives
        // "Get 400 free coins now!" in its plain form.
        if (day > 11)
            return "Get " + moneyBribe[11] + GetNotifMessage(3);
        return "Get " + moneyBribe[day] + GetNotifMessage(3);
    }

    TimeSpan TimeUntilZero(DateTime startTime, double hoursToAdd)
    {
        DateTime futureTime = startTime.AddHours(hoursToAdd);
        DateTime currentTime = DateTime.Now;

        // The result is positive while the countdown is still running and zero or negative once
        // startTime + hoursToAdd has passed.
        return futureTime - currentTime;
    }

    bool HasFallenInTimespan(TimeSpan targetTime, TimeSpan startTime, TimeSpan endTime)
    {
        // When startTime is later than endTime, the window wraps past midnight and both bounds
        // count as inside. For 21:00–09:00, 23:00 and 09:00 are inside and 12:00 is not. A
        // non-wrapping window excludes its bounds.
        if (startTime <= endTime)
        {
            if (targetTime > startTime && targetTime < endTime)
            {
                return true;
            }
        }
        else
        {
            if (targetTime >= startTime || targetTime <= endTime)
            {
                return true;
            }
        }

        return false;
    }

    public void SetTimedNotification(int id, double hoursDelay, string title, string content)
    {
        // The hour delay becomes an absolute local time, which is the form the plugin takes; a
        // negative delay gives a time in the past.
        DateTime triggerTime = System.DateTime.Now.AddHours(hoursDelay);

        PluginInterface.NativeInstance.SetNotification(id, triggerTime, title, content);
    }

    public void SetRepeatingNotification(int id, int hoursDelay, int hoursRepeat, string title, string content)
    {
        DateTime triggerTime = System.DateTime.Now.AddHours(hoursDelay);
        // The first trigger is hoursDelay whole hours from now, and the plugin receives
        // hoursRepeat unchanged.
        PluginInterface.NativeInstance.SetNotificationRepeating(id, triggerTime, hoursRepeat, title, content);
    }

    private string GetNotifMessage(int notificationNumber)
    {
        // Numbers 1–8 pick a message, and any other number returns null. Each message has an emoji
        // form for APILevel 23 and up and a plain form otherwise.
        switch (notificationNumber)
        {
            case 1:
                {
                    return "Don't miss your daily word reward!" + ((APILevel >= 23) ? "🔤💰" : " $$$");
                }
            case 2:
                {
                    return "Come back and run with your pet!" + ((APILevel >= 23) ? "🐶💓" : " <3");
                }
            case 3:
                {
                    return " free coins now!" + ((APILevel >= 23) ? "💰🎁" : " $$$");
                }
            case 4:
                {
                    return (APILevel >= 23) ? "🎉Piñata cracked, get your reward!💰" : "Pinata cracked, get your reward!";
                }
            case 5:
                {
                    return (APILevel >= 23) ? "🎈Your Piñata is ready to open!🔨" : "Your Pinata is ready to open!";
                }
            case 6:
                {
                    return (APILevel >= 23) ? "🎁There's a FREE Piñata waiting for you!🙌" : "There's a FREE Pinata waiting for you!";
                }
            case 7:
                {
                    return (APILevel >= 23) ? "⏰Super Saturday Coin Party! Coin Boost lasts longer!🤑" : "Super Saturday Coin Party! Coin Boost lasts longer!";
                }
            case 8:
                {
                    return (APILevel >= 23) ? "🎀Super Sunday!Find SUPER Gift Boxes!🎁" : "Super Sunday! Find SUPER Gift Boxes!";
                }
            default:
                {
                    return null;
                }
        }
    }

    private string GetNotifMessage(int notificationNumber, int whichPet)
    {

        string name = string.Empty;
        string emoji = string.Empty;

        // whichPet is the character index, from 0 to 14. An index outside that range leaves name
        // and emoji empty, so the message is built without a name.
        switch (whichPet)
        {
            case 0:
                name = "Lucky";
                emoji = "🐶";
                break;
            case 1:
                name = "Snowball";
                emoji = "🐱";
                break;
            case 2:
                name = "Coco";
                emoji = "🐱";
                break;
            case 3:
                name = "Ginger";
                emoji = "🐱";
                break;
            case 4:
                name = "Sky";
                emoji = "🐶";
                break;
            case 5:
                name = "Paws";
                emoji = "🐶";
                break;
            case 6:
                name = "Hopper";
                emoji = "🐰";
                break;
            case 7:
                name = "Dasher";
                emoji = "🐶";
                break;
            case 8:
                name = "Rudy";
                emoji = "🦌";
                break;
            case 9:
                name = "Blaze";
                emoji = "🦄";
                break;
            case 10:
                name = "Donkey";
                emoji = "🐴";
                break;
            case 11:
                name = "Penelope";
                emoji = "🐷";
                break;
            case 12:
                name = "Duckie";
                emoji = "🐤";
                break;
            case 13:
                name = "Lucy";
                emoji = "🐑";
                break;
            case 14:
                name = "Prince";
                emoji = "🦁";
                break;
            default:
                break;
        }

        // Only 9 (unhappy) and 10 (starving) have pet messages; any other number returns null.
        if (notificationNumber == 9)
        {
            return (APILevel >= 23) ? String.Format("{0}{1} is sad! Play with me!{2}", emoji, name, "🏀") : String.Format("{0} is sad! Play with me!", name);
        }

        if (notificationNumber == 10)
        {
            return (APILevel >= 23) ? String.Format("{0}{1} is starving! Please feed me!{2}{3}", emoji, name, "🍕", "🍔") : String.Format("{0} is starving! Please feed me!", name);
        }

        return null;
    }
}
