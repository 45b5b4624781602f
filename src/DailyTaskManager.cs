using System;
using UnityEngine;

/// <summary>
/// The daily word: each day one word of Words is spelled by collecting its letters on the run, and
/// each day its word is completed adds a day to the 30-day streak that DailyTaskPanel shows.
/// </summary>
public class DailyTaskManager : MonoBehaviour
{
	public static DailyTaskManager Manager;

	static readonly string[] Words = { "pet", "dog", "cat", "bone", "woof", "jump", "gift" };

	void Awake()
	{
		Manager = this;
	}

	/// <summary>True while today's word is not yet completed.</summary>
	public bool WordAvailable
	{
		get
		{
			StartNewDay();
			return !SaveData.DailyWordCompleted;
		}
	}

	public string GetCurrentWord()
	{
		return Words[DateTime.Today.DayOfYear % Words.Length];
	}

	public int GetNumLettersCollected()
	{
		StartNewDay();
		return SaveData.DailyWordLetters;
	}

	public int GetDaysCompleted()
	{
		return SaveData.CurrentDay;
	}

	/// <summary>Today's place in the streak, counted from 0: the day after the last completed one, or that day once today's word is done.</summary>
	public int GetCurrentDayIntoStreak()
	{
		return WordAvailable ? GetDaysCompleted() : GetDaysCompleted() - 1;
	}

	/// <summary>The letters and the completed flag belong to one day: the first look on a new day clears them.</summary>
	void StartNewDay()
	{
		string today = DateTime.Today.ToString("yyyy-MM-dd");
		if (SaveData.DailyWordDate != today)
		{
			SaveData.DailyWordDate = today;
			SaveData.DailyWordLetters = 0;
			SaveData.DailyWordCompleted = false;
		}
	}
}
