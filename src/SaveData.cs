/*
 * Each property's getter and setter call GetInt, SetInt, GetString or SetString without a key, and
 * CallerMemberName fills in the property's name, so Coins reads and writes the key "Coins".
 * Renaming a property therefore moves it to a new key and leaves the old saved value unread. A key
 * never written reads as 0, false or an empty string. Writes go to PlayerPrefs at once, and
 * SaveCoins and SaveAll both flush the whole store.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs under each property's own name: numbers as ints,
/// flags as 0 or 1, dates and award vectors as strings.
/// </summary>
public static class SaveData
{
	/// <summary>
	/// Set replaces the stored value, so adding coins is a read then a write: Coins = Coins + 100
	/// takes 250 to 350.
	/// </summary>
	public static int Coins { get { return GetInt(); } set { SetInt(value); } }
	public static int Gems { get { return GetInt(); } set { SetInt(value); } }
	public static int Hammers { get { return GetInt(); } set { SetInt(value); } }
	public static int Food { get { return GetInt(); } set { SetInt(value); } }
	public static int Toys { get { return GetInt(); } set { SetInt(value); } }
	public static int SuperFood { get { return GetInt(); } set { SetInt(value); } }
	public static int SuperToys { get { return GetInt(); } set { SetInt(value); } }
	public static int Helmet { get { return GetInt(); } set { SetInt(value); } }
	public static int SuperBoost { get { return GetInt(); } set { SetInt(value); } }
	public static int Pinatas { get { return GetInt(); } set { SetInt(value); } }
	public static int UnopenedBoxes { get { return GetInt(); } set { SetInt(value); } }
	public static int UnopenedMegaBoxes { get { return GetInt(); } set { SetInt(value); } }
	public static int CurrentCharacter { get { return GetInt(); } set { SetInt(value); } }

	/// <summary>
	/// These totals have their own keys, so changing Coins leaves CoinsCollected as it was.
	/// </summary>
	public static int TotalRuns { get { return GetInt(); } set { SetInt(value); } }
	public static int CoinsCollected { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalGiftBoxesOpened { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalMegaGiftBoxesOpened { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalTreasureHuntTokensCollected { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalHeadstartsUsed { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalPetsUnlocked { get { return GetInt(); } set { SetInt(value); } }
	public static int TotalPowerupsCollected { get { return GetInt(); } set { SetInt(value); } }

	/// <summary>
	/// Same int scheme, so a new player reads 0 for each.
	/// </summary>
	public static int Magnet { get { return GetInt(); } set { SetInt(value); } }
	public static int DoubleJump { get { return GetInt(); } set { SetInt(value); } }
	public static int DoubleScore { get { return GetInt(); } set { SetInt(value); } }
	public static int CoinBoost { get { return GetInt(); } set { SetInt(value); } }

	/// <summary>
	/// Keys run Week1TokenAmount to Week3TokenAmount; nothing ties them to WeekOneCompleted and the
	/// others, which use spelled-out numbers.
	/// </summary>
	public static int Week1TokenAmount { get { return GetInt(); } set { SetInt(value); } }
	public static int Week2TokenAmount { get { return GetInt(); } set { SetInt(value); } }
	public static int Week3TokenAmount { get { return GetInt(); } set { SetInt(value); } }
	public static int RewardSet { get { return GetInt(); } set { SetInt(value); } }
	public static int LastOpenTreasureHuntWeek { get { return GetInt(); } set { SetInt(value); } }
	public static int LastOpenTreasureHuntMonth { get { return GetInt(); } set { SetInt(value); } }
	/// <summary>
	/// DailyTaskManager reads CurrentDay as the number of streak days completed, and its new-day
	/// reset leaves it untouched.
	/// </summary>
	public static int CurrentDay { get { return GetInt(); } set { SetInt(value); } }
	/// <summary>
	/// Cleared to 0 by DailyTaskManager's first look on a new day, together with
	/// DailyWordCompleted.
	/// </summary>
	public static int DailyWordLetters { get { return GetInt(); } set { SetInt(value); } }

	/// <summary>
	/// Flags are stored as 1 or 0 and read back as true for any non-zero int, so a key holding 2
	/// still counts as unlocked.
	/// </summary>
	public static bool LabradorUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool WhiteKittenUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool BlackKittenUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool GingerKittenUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool HuskyUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool PugUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool RabbitUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool DachsundUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool ReindeerUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool UnicornUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool DonkeyUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool PigletUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool DucklingUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool LambUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool LionUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }

	/// <summary>
	/// A missing key reads false, so each tutorial counts as not yet done for a new player.
	/// </summary>
	public static bool CompletedHouseTutorial { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool CompletedPinataTutorial { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool DailyWordCompleted { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool TrophyChampionAwardUnlocked { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }

	/// <summary>
	/// Completion and claiming are separate flags, so a week can be completed with its reward still
	/// unclaimed.
	/// </summary>
	public static bool WeekOneCompleted { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool WeekTwoCompleted { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool WeekThreeCompleted { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool Week1RewardClaimed { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool Week2RewardClaimed { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }
	public static bool Week3RewardClaimed { get { return GetInt() != 0; } set { SetInt(value ? 1 : 0); } }

	/// <summary>
	/// Strings default to empty when the key is missing; their content is whatever the award code
	/// writes.
	/// </summary>
	public static string Award1Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award2Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award3Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award4Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award5Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award6Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award7Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award8Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award9Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award10Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award11Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award12Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award13Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award14Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award15Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award16Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award17Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award18Complete { get { return GetString(); } set { SetString(value); } }
	public static string Award19Complete { get { return GetString(); } set { SetString(value); } }

	/// <summary>
	/// Each award has a level key beside its string key, such as Award1Level beside Award1Complete.
	/// </summary>
	public static int Award1Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award2Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award3Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award4Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award5Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award6Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award7Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award8Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award9Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award10Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award11Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award12Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award13Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award14Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award15Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award16Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award17Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award18Level { get { return GetInt(); } set { SetInt(value); } }
	public static int Award19Level { get { return GetInt(); } set { SetInt(value); } }

	/// <summary>
	/// LastOpenTreasureHunt is a string key, kept apart from the week and month ints above.
	/// </summary>
	public static string LastOpenTreasureHunt { get { return GetString(); } set { SetString(value); } }
	/// <summary>
	/// MenuPinata treats an empty value as a pinata never started and otherwise parses it with
	/// DateTime.Parse, so the text written here must parse back under the current culture.
	/// </summary>
	public static string RegularPinataStart { get { return GetString(); } set { SetString(value); } }
	/// <summary>
	/// DailyTaskManager writes today as yyyy-MM-dd and compares by string, so an empty value counts
	/// as a new day.
	/// </summary>
	public static string DailyWordDate { get { return GetString(); } set { SetString(value); } }

	// A new player has never opened the free pinata, so it is ready at once.
	public static string FreePinataStart
	{
		// The key is written out here, while the setter gets it from CallerMemberName, so the two
		// match only while the property keeps the name FreePinataStart. The default is
		// DateTime.MinValue formatted with the current culture.
		get { return PlayerPrefs.GetString("FreePinataStart", DateTime.MinValue.ToString()); }
		set { SetString(value); }
	}

	/// <summary>
	/// Reads the same store with a caller-given key, so GetIntSecure("Coins") returns what Coins
	/// does, and a missing key gives 0.
	/// </summary>
	public static int GetIntSecure(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// PlayerPrefs.Save flushes every key, so this writes the same as SaveAll.
	/// </summary>
	public static void SaveCoins()
	{
		PlayerPrefs.Save();
	}

	public static void SaveAll()
	{
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The compiler fills the key from the calling property's name when it is omitted, as every
	/// caller here does.
	/// </summary>
	static int GetInt([CallerMemberName] string key = null)
	{
		// PlayerPrefs.GetInt returns 0 for a key never set.
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// Writes change only the in-memory prefs until a save or the application quits.
	/// </summary>
	static void SetInt(int value, [CallerMemberName] string key = null)
	{
		PlayerPrefs.SetInt(key, value);
	}

	static string GetString([CallerMemberName] string key = null)
	{
		// A missing key reads as an empty string, which RegularPinataStart's reader treats as
		// never started.
		return PlayerPrefs.GetString(key);
	}

	static void SetString(string value, [CallerMemberName] string key = null)
	{
		PlayerPrefs.SetString(key, value);
	}
}
