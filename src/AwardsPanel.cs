using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the nineteen awards (indices 0 to 18) and lets the player claim their gem rewards. Each
/// award keeps a three-part completion vector in SaveData, one part per tier: 0 means not reached,
/// 1 means reached and waiting to be claimed, and 2 means claimed. Each award also keeps a level,
/// the number of tiers claimed (0 to 3), which picks the threshold and description shown next.
/// </summary>
public class AwardsPanel : MonoBehaviour
{
    /// <summary>
    /// The loops run over this array's length, so the tab at position i shows award i. More than
    /// nineteen tabs would run past awardNameArray.
    /// </summary>
    [SerializeField] private AwardTab[] awardTabArray;
    [SerializeField] private TrophyChampionTab trophyChampionTab;

    private string[] awardNameArray;            //Holds the Award's name
    private string[] awardDescriptionArray;     //Holds the Award's description
    private bool[] unlockedPets;                //Holds the Pet's unlocked states

    private bool createArraysOnce;              //Used to stop spam of the Create Arrays function
    private bool canCollectAward;               //Used to check whether an award can be collected
    private bool collectRewardOnce = false;
    private int collectClickCount = 0;

    private void Start()
    {
        CreateArrays();
    }

    private void Update()
    {

    }

    //Function used to check all the award's to see if any are ready to collect
    public bool AwardReadyToCollect()
    {
        // Rebuilt first because CheckCompletion for award 8 reads unlockedPets, which must be
        // filled and match the current save.
        CreateArrays();
        // Loop through the AwardTab panel, for each tab check whether each award, bronze, silver and gold have been completed
        for (int i = 0; i < awardTabArray.Length; i++)
        {
            // Checking can flag new tiers as 1 in the save, so this query also changes saved
            // state.
            CheckCompletion(i);

            // Get each award's complete variable, convert it to a Vector and retrieve each field
            UnityEngine.Vector3 awardVector = GetAwardComplete(i);
            // Only 1 counts here. A claimed tier is 2 and is ignored.
            if (awardVector.x == 1 || awardVector.y == 1 || awardVector.z == 1)
            {
                Debug.Log("Award Ready to Collect");
                return true;
            }
        }
        return false;
    }

    //Function used to update every award tab
    public void UpdateTabs()
    {
        Debug.Log("Updating Award Tabs");
        CreateArrays();

        // Loop through the AwardTab panel, for each tab update the Text fields
        for (int i = 0; i < awardTabArray.Length; i++)
        {
            CheckCompletion(i);
            // GetAwardLevel gives 0 to 3 claimed tiers, and this value drives the stars, the
            // description and the percentage below.
            awardTabArray[i].SetStars(GetAwardLevel(i));
            awardTabArray[i].awardName.text = awardNameArray[i];
            awardTabArray[i].awardDescription.text = GetAwardDescription(i, GetAwardLevel(i));
            float completionAmount = AwardCompletion(i, GetAwardLevel(i));
            // Cumulative awards keep counting past the threshold. For example, 150 runs against
            // 100 gives 150, which is shown as 100% with a full bar.
            if (completionAmount > 100)
            {
                completionAmount = 100f;
            }
            awardTabArray[i].completionPercentage.text = completionAmount + "%";
            awardTabArray[i].completionFill.fillAmount = completionAmount / 100;
            // Get each award's complete variable, convert it to a Vector and retrieve each field
            UnityEngine.Vector3 awardVector = GetAwardComplete(i);
            bool awardComplete = awardVector.x == 1 || awardVector.y == 1 || awardVector.z == 1;

            canCollectAward = awardComplete;

            #region Check which level is completed
            // The lowest waiting tier is claimed first, so a stat that jumped past two thresholds
            // pays out over two clicks.
            int awardLevelCompleted = -1;                               // If the level is disabled -1 is returned, anything above 0 indicates an award is complete and ready to collect

            //Determine which level is complete
            if (awardVector.x == 1)
                awardLevelCompleted = 1;
            else if (awardVector.y == 1)
                awardLevelCompleted = 2;
            else if (awardVector.z == 1)
                awardLevelCompleted = 3;

            awardTabArray[i].exclamationMark.SetActive(awardComplete);

            awardTabArray[i].collectRewardButton.gameObject.SetActive(awardComplete);

            // activeInHierarchy is also false while a parent is inactive, and then no listener is
            // attached on this pass.
            if (awardTabArray[i].collectRewardButton.gameObject.activeInHierarchy)
            {
                // These copies are for the lambda. A for-loop variable is shared across iterations
                // in C#, so capturing i directly would give every button the value i has after the
                // loop. lvReward is 1 to 3 here because the button is only active when some tier
                // is 1.
                int tempI = i, lvReward = awardLevelCompleted;

                // Cleared first because UpdateTabs runs again after every claim. Stacked listeners
                // would run the claim more than once per click.
                awardTabArray[tempI].collectRewardButton.onClick.RemoveAllListeners();

                awardTabArray[tempI].collectRewardButton.onClick.AddListener(() => 
                {
                    collectRewardOnce = true;
                    CollectRewardOnClick(tempI, lvReward);
                    collectClickCount++;
                });    
            }
            #endregion
        }

        // Update trophy champion
		trophyChampionTab.SetComplete(SaveData.TrophyChampionAwardUnlocked);
    }

    //Function used when the collect reward button is clicked on the relevant tab
    void CollectRewardOnClick(int award, int level)
    {
        // The claim runs only when a button listener has just set the flag. It is cleared straight
        // away so one click cannot claim twice.
        if (collectRewardOnce)
        {
            GameAudioController.PlayMissionComplete();
            collectRewardOnce = false;
            UnityEngine.Vector3 vector = GetAwardComplete(award);

            // Tier n pays n gems, matching the reward text SetStars shows for level n - 1. Marking
            // the tier 2 stops CheckCompletion from setting it back to 1. The level becomes the
            // tier number, so the tab moves on to the next threshold.
            if (level == 1)
            {
                SaveData.Gems += 1;
                vector.x = 2;
                SetAwardLevel(award, 1);
            }

            if (level == 2)
            {
                SaveData.Gems += 2;
                vector.y = 2;
                SetAwardLevel(award, 2);
            }

            if (level == 3)
            {
                SaveData.Gems += 3;
                vector.z = 2;
                SetAwardLevel(award, 3);
            }

            // Only the claimed tier's part has changed. Any other level writes the vector back as
            // read and pays no gems.
            SetAwardComplete(award, vector);
            Debug.Log("Award = " + award + ". Level = " + level + ". Vec3 = " + vector);

            awardTabArray[award].collectRewardButton.gameObject.SetActive(false);
            awardTabArray[award].collectRewardButton.onClick.RemoveAllListeners();

            // Redraws every tab, which re-checks completion and rebinds the remaining buttons.
            this.UpdateTabs();
        }
    }

    //Function used to calculate the completion in percent for a particular tab
    float AwardCompletion(int award, int level)
    {
        // Percent of award completed, calculated by dividing the current parameter by the award level
        float awardPercent = 0f;
        float awardCurrentParameter;

        #region Calculate Award Tab Completed percentage
        // Level is the number of tiers already claimed, so the next threshold is x for 0, y for 1
        // and z for 2. Level 3 has no next threshold and leaves the divisor at 0.
        switch (level)
        {
            case 0:
                awardCurrentParameter = (int)GetLevelCondition(award).x;
                break;
            case 1:
                awardCurrentParameter = (int)GetLevelCondition(award).y;
                break;
            case 2:
                awardCurrentParameter = (int)GetLevelCondition(award).z;
                break;
            default:
                awardCurrentParameter = 0;
                break;
        }

        // Determine the percentage for each award
        switch (award)
        {
            // The divisor is a float, so integer stats are not truncated. For example, 250 runs at
            // level 1 gives 250 / 600 * 100, which rounds to 41.67.
            case 0:     // Total Runs
                awardPercent = (SaveData.TotalRuns / awardCurrentParameter) * 100;
                break;
            case 1:     // Coin Collector
                awardPercent = (SaveData.CoinsCollected / awardCurrentParameter) * 100;
                break;
            case 2:     // Long Distance
				// Per-run awards keep no running total here, so the value comes from the tier flag
				// instead.
				awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 3:     // Lucky Chest
                awardPercent = (SaveData.TotalGiftBoxesOpened / awardCurrentParameter) * 100;
                break;
            case 4:     // Treasure Hunter
                awardPercent = (SaveData.TotalTreasureHuntTokensCollected / awardCurrentParameter) * 100;
                break;
            case 5:     // Leading The Way
                awardPercent = (SaveData.TotalHeadstartsUsed / awardCurrentParameter) * 100;
                break;
            case 6:     // Single Lane Wonder
				awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 7:     // No Jumping
                awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 8:     // Pet Friend
                awardPercent = (SaveData.TotalPetsUnlocked / awardCurrentParameter) * 100;
                break;
            case 9:     // Powerup Paradise
                awardPercent = (SaveData.TotalPowerupsCollected / awardCurrentParameter) * 100;
                break;
            case 10:    // Precise
				awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 11:    // Upgraded
                #region Upgraded
                // Set the percent to 0 by default and the number complete to 0, then loop through a float
                // array with each powerup and increase the number complete if the value >= awardCurrentParameter
                float upgradedComplete = 0f;
                // Counts how many of the four powerups reached the threshold. For example, levels
                // 3, 1, 5 and 2 against 3 give 2 of 4, which is 50%.
                float[] powerupLevelArray = new float[] { SaveData.Magnet, SaveData.DoubleJump, SaveData.DoubleScore, SaveData.CoinBoost };
                for (int j = 0; j < powerupLevelArray.Length; j++)
                {
                    if (powerupLevelArray[j] >= awardCurrentParameter)
                        upgradedComplete++;
                }
                awardPercent = (upgradedComplete / powerupLevelArray.Length) * 100;
                #endregion
                break;
            case 12:    // Daily Runner
                // PlayerPrefs.GetInt returns 0 when the key has never been set.
                int currentDay = PlayerPrefs.GetInt("CurrentDay");
                awardPercent = (currentDay / awardCurrentParameter) * 100;
                break;
            case 13:    // Missionary
				awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 14:    // Mission Master
                awardPercent = (CurrentMissionsComplete() / awardCurrentParameter) * 100;
                break;
            case 15:    // Magnetia
            case 16:     // Money Bags
                awardPercent = ReturnOneRunCompletion(award, level);
                break;
            case 17:    // Super Chest
                awardPercent = (SaveData.TotalMegaGiftBoxesOpened / awardCurrentParameter) * 100;
                break;
            case 18:    // Trophy Champion
                awardPercent = 0;
                break;
        }
        #endregion

        // Rounded to two decimals so the percentage text stays short.
        return (float)Math.Round(awardPercent, 2);
    }

	// Function used to return the award level completion for complete once per run awards
	float ReturnOneRunCompletion(int award, int level)
	{
		// Returns 100 (percent) only while the tier for this level is reached and unclaimed. It
		// returns 0 otherwise, including once the tier is claimed (2).
		UnityEngine.Vector3 vector = GetAwardComplete(award);

		if (level == 0)
		{
			// If the award level vector is 1, then it's complete
			if (vector.x == 1)
			{
                return 100;
			}
		}
		else if (level == 1)
		{
			// If the award level vector is 1, then it's complete
			if (vector.y == 1)
			{
                return 100;
			}
		}
		else if (level == 2)
		{
			// If the award level vector is 1, then it's complete
			if (vector.z == 1)
			{
                return 100;
			}
		}
        return 0;
	}

    //Function used to check if an award has been completed
    void CheckCompletion(int award)
    {
        // Starts at -1 so an unknown award index flags nothing. GetLevelCondition returns zero for
        // such an index, and -1 is below 0.
        float progress = -1;

        switch (award)
        {
            case 0:
                progress = SaveData.TotalRuns;
                break;
            case 1:
                progress = SaveData.CoinsCollected;
                break;
            case 2:
                // Per-run awards get 0 here, which is below every threshold, so this method never
                // flags them. The public overload taking a parameter can.
                progress = 0;                               //UNUSED has own script
                break;
            case 3:
                progress = SaveData.TotalGiftBoxesOpened;
                break;
            case 4:
                progress = SaveData.TotalTreasureHuntTokensCollected;
                break;
            case 5:
                progress = SaveData.TotalHeadstartsUsed;
                break;
            case 6:
                progress = 0;                               //UNUSED has own script
                break;
            case 7:
                progress = 0;                               //UNUSED has own script
                break;
            case 8:
                // Recounts unlocked pets and writes the total back to SaveData, which
                // AwardCompletion then reads. This needs unlockedPets filled by CreateArrays.
                int petsUnlocked = 0;
                for (int j = 0; j < unlockedPets.Length; j++)
                {
                    if (unlockedPets[j] == true)
                        petsUnlocked += 1;
                }
                SaveData.TotalPetsUnlocked = petsUnlocked;
                progress = SaveData.TotalPetsUnlocked;
                break;
            case 9:
                progress = SaveData.TotalPowerupsCollected;
                break;
            case 10:
                progress = 0;                               //UNUSED has own script
                break;
            case 11:
                // The lowest powerup level decides the tier, so all four powerups must reach it.
                progress = Math.Min(Math.Min(Math.Min(SaveData.Magnet, SaveData.DoubleJump), SaveData.DoubleScore), SaveData.CoinBoost);
                break;
            case 12:
                progress = PlayerPrefs.GetInt("CurrentDay");
                break;
            case 13:
                progress = 0;                               //UNUSED has own script
                break;
            case 14:
                progress = CurrentMissionsComplete();
                break;
            case 15:
                progress = 0;                               //UNUSED has own script
                break;
            case 16:
                progress = 0;                               //UNUSED has own script
                break;
            case 17:
                progress = SaveData.TotalMegaGiftBoxesOpened;
                break;
            case 18:
                progress = 0;
                break;
        }

        UnityEngine.Vector3 currentVector = GetAwardComplete(award);
        // Only parts still at 0 are updated, so a claimed tier (2) is never reset to 1. Tiers are
        // tested independently, so one check can flag several at once.
        if (currentVector.x == 0)
        {
            if (progress >= GetLevelCondition(award).x)
                currentVector.x = 1;
        }

        if (currentVector.y == 0)
        {
            if (progress >= GetLevelCondition(award).y)
                currentVector.y = 1;
        }

        if (currentVector.z == 0)
        {
            if (progress >= GetLevelCondition(award).z)
                currentVector.z = 1;
        }

        SetAwardComplete(award, currentVector);
    }

    // Function which allows us to check the completion of an award with a parameter. Specifically created for awards 0, 1, 4
    public void CheckCompletion(int award, float parameter)
    {
        // Follows the same rule as the private overload, but the caller supplies the value. A
        // smaller value never clears a tier that is already reached.
        UnityEngine.Vector3 currentVector = GetAwardComplete(award);
        if (currentVector.x == 0)
        {
            if (parameter >= GetLevelCondition(award).x)
                currentVector.x = 1;
        }

        if (currentVector.y == 0)
        {
            if (parameter >= GetLevelCondition(award).y)
                currentVector.y = 1;
        }

        if (currentVector.z == 0)
        {
            if (parameter >= GetLevelCondition(award).z)
                currentVector.z = 1;
        }

        SetAwardComplete(award, currentVector);
    }

    // Returns the amount of missions the player has completed
    int CurrentMissionsComplete()
    {
        // completeMissions gets the amount of missions the player has completed from his assigned Missions in this current Rank (which is in a group, Noob, Easy etc)
        int missionA = SaveData.GetIntSecure("CurrentMissionA"),
            missionB = SaveData.GetIntSecure("CurrentMissionB"),
            missionC = SaveData.GetIntSecure("CurrentMissionC");
        // Counts every earlier rank as three finished missions, plus those finished in the current
        // set. For example, rank 4 with two done gives 3 * 3 + 2 = 11.
        int completeMissions = 0;

        // The saved mission ids index Mission.MissionList directly, so they must be valid indices.
        completeMissions += (Mission.MissionList[missionA].IsComplete) ? 1 : 0;
        completeMissions += (Mission.MissionList[missionB].IsComplete) ? 1 : 0;
        completeMissions += (Mission.MissionList[missionC].IsComplete) ? 1 : 0;

        // Multiplying by 3 as we always check Missions in Sets of 3
        return ((Mission.CurrentRank - 1) * 3) + completeMissions;
    }

    // Function used to set the completion of each award level
    public void SetAwardComplete(int award, UnityEngine.Vector3 vector)
    {
        // Using a Vector3, convert the x, y and z fields into strings
        string completionString = StringToVector.Vector3ToString(vector);

        // Award index n is stored in the AwardComplete field numbered n + 1. An index outside 0 to
        // 18 is ignored and nothing is saved.
        switch (award)
        {
            case 0:			// Total Runs
                SaveData.Award1Complete = completionString;
                break;
            case 1:			// Coin Collector
                SaveData.Award2Complete = completionString;
                break;
            case 2:            // Long Distance
                SaveData.Award3Complete = completionString;
                break;
            case 3:         // Lucky Chest
                SaveData.Award4Complete = completionString;
                break;
            case 4:        // Treasure Hunter
                SaveData.Award5Complete = completionString;
                break;
            case 5:        // Leading the Way
                SaveData.Award6Complete = completionString;
                break;
            case 6:        // Single Lane Wonder
                SaveData.Award7Complete = completionString;
                break;
            case 7:        // No Jumping
                SaveData.Award8Complete = completionString;
                break;
            case 8:        // Pet Friends
                SaveData.Award9Complete = completionString;
                break;
            case 9:        //Powerup Paradise
                SaveData.Award10Complete = completionString;
                break;
            case 10:       // Precise
                SaveData.Award11Complete = completionString;
                break;
            case 11:       // Upgraded
                SaveData.Award12Complete = completionString;
                break;
            case 12:       //Daily Runner
                SaveData.Award13Complete = completionString;
                break;
            case 13:        //Missionary
                SaveData.Award14Complete = completionString;
                break;
            case 14:       //Mission Master
                SaveData.Award15Complete = completionString;
                break;
            case 15:       // Magnetia
                SaveData.Award16Complete = completionString;
                break;
            case 16:       // Money Bags
                SaveData.Award17Complete = completionString;
                break;
            case 17:       // Super Chest
                SaveData.Award18Complete = completionString;
                break;
            case 18:       // Trophy Champion
                SaveData.Award19Complete = completionString;
                break;
        }
    }

    public UnityEngine.Vector3 GetAwardComplete(int award)
    {
        string completion = string.Empty;

        // An index outside 0 to 18 leaves the string empty before parsing.
        switch (award)
        {
            case 0:
                completion = SaveData.Award1Complete;
                break;
            case 1:
                completion = SaveData.Award2Complete;
                break;
            case 2:
                completion = SaveData.Award3Complete;
                break;
            case 3:
                completion = SaveData.Award4Complete;
                break;
            case 4:
                completion = SaveData.Award5Complete;
                break;
            case 5:
                completion = SaveData.Award6Complete;
                break;
            case 6:
                completion = SaveData.Award7Complete;
                break;
            case 7:
                completion = SaveData.Award8Complete;
                break;
            case 8:
                completion = SaveData.Award9Complete;
                break;
            case 9:
                completion = SaveData.Award10Complete;
                break;
            case 10:
                completion = SaveData.Award11Complete;
                break;
            case 11:
                completion = SaveData.Award12Complete;
                break;
            case 12:
                completion = SaveData.Award13Complete;
                break;
            case 13:
                completion = SaveData.Award14Complete;
                break;
            case 14:
                completion = SaveData.Award15Complete;
                break;
            case 15:
                completion = SaveData.Award16Complete;
                break;
            case 16:
                completion = SaveData.Award17Complete;
                break;
            case 17:
                completion = SaveData.Award18Complete;
                break;
            case 18:
                completion = SaveData.Award19Complete;
                break;
        }

        return StringToVector.StringToVector3(completion);
    }

    //Function used to specify the award level based on their ID
    void SetAwardLevel(int award, int level)
    {
        // Award index n is stored in the AwardLevel field numbered n + 1. An index outside 0 to 18
        // is ignored.
        switch (award)
        {
            case 0:     //Total Runs
                SaveData.Award1Level = level;
                break;
            case 1:     //Coin Collector
                SaveData.Award2Level = level;
                break;
            case 2:     //Long Distance
                SaveData.Award3Level = level;
                break;
            case 3:     //Lucky Chest
                SaveData.Award4Level = level;
                break;
            case 4:     //Treasure Hunter
                SaveData.Award5Level = level;
                break;
            case 5:     //Leading the Way
                SaveData.Award6Level = level;
                break;
            case 6:     //Single Lane Wonder
                SaveData.Award7Level = level;
                break;
            case 7:     //No Jumping
                SaveData.Award8Level = level;
                break;
            case 8:     //Pet Friends
                SaveData.Award9Level = level;
                break;
            case 9:     //Powerup Paradise
                SaveData.Award10Level = level;
                break;
            case 10:    //Precise
                SaveData.Award11Level = level;
                break;
            case 11:    //Upgraded
                SaveData.Award12Level = level;
                break;
            case 12:    //Daily Runner
                SaveData.Award13Level = level;
                break;
            case 13:    //Missionary
                SaveData.Award14Level = level;
                break;
            case 14:    //Mission Master
                SaveData.Award15Level = level;
                break;
            case 15:    //Magnetia
                SaveData.Award16Level = level;
                break;
            case 16:    //Money Bags
                SaveData.Award17Level = level;
                break;
            case 17:    //Super Chest
                SaveData.Award18Level = level;
                break;
            case 18:    //Trophy Champion
                SaveData.Award19Level = level;
                break;
        }
    }

    //Function used to return the award level based of it's ID
    int GetAwardLevel(int award)
    {
        switch (award)
        {
            case 0:     //Total Runs
                return SaveData.Award1Level;
            case 1:     //Coin Collector
                return SaveData.Award2Level;
            case 2:     //Long Distance
                return SaveData.Award3Level;
            case 3:     //Lucky Chest
                return SaveData.Award4Level;
            case 4:     //Treasure Hunter
                return SaveData.Award5Level;
            case 5:     //Leading the Way
                return SaveData.Award6Level;
            case 6:     //Single Lane Wonder
                return SaveData.Award7Level;
            case 7:     //No Jumping
                return SaveData.Award8Level;
            case 8:     //Pet Friends
                return SaveData.Award9Level;
            case 9:     //Powerup Paradise
                return SaveData.Award10Level;
            case 10:    //Precise
                return SaveData.Award11Level;
            case 11:    //Upgraded
                return SaveData.Award12Level;
            case 12:    //Daily Runner
                return SaveData.Award13Level;
            case 13:    //Missionary
                return SaveData.Award14Level;
            case 14:    //Mission Master
                return SaveData.Award15Level;
            case 15:    //Magnetia
                return SaveData.Award16Level;
            case 16:    //Money Bags
                return SaveData.Award17Level;
            case 17:    //Super Chest
                return SaveData.Award18Level;
            case 18:    //Trophy Champion
                return SaveData.Award19Level;
        }

        // Reached only for an index outside 0 to 18.
        return -1;
    }

    //Function used to return a TON based on their parameter
    public UnityEngine.Vector3 GetLevelCondition(int award)
    {
        // Thresholds per tier (x, y, z) used to flag completion. For cumulative awards they are
        // running totals: Total Runs is 100, then 600 = 100 + 500, then 5600 = 600 + 5000,
        // matching the per-tier amounts in GetLevelConditionForDesc. Change both tables together.
        switch (award)
        {
            case 0:     //Total Runs
                return new UnityEngine.Vector3(100, 600, 5600);
            case 1:     //Coin Collector
                return new UnityEngine.Vector3(10000, 60000, 310000);
            case 2:     //Long Distance
                return new UnityEngine.Vector3(4000, 10000, 40000);
            case 3:     //Lucky Chest
                return new UnityEngine.Vector3(30, 280, 1280);
            case 4:     //Treasure Hunter
                return new UnityEngine.Vector3(50, 250, 850);
            case 5:     //Leading the Way
                return new UnityEngine.Vector3(10, 60, 310);
            case 6:     //Single Lane Wonder
                return new UnityEngine.Vector3(40, 60, 120);
            case 7:     //No Jumping
                return new UnityEngine.Vector3(40, 60, 120);
            case 8:     //Pet Friends
                return new UnityEngine.Vector3(3, 6, 10);
            case 9:     //Powerup Paradise
                return new UnityEngine.Vector3(500, 3000, 18000);
            case 10:    //Precise
                return new UnityEngine.Vector3(160, 500, 1234);
            case 11:    //Upgraded
                return new UnityEngine.Vector3(1, 3, 5);
            case 12:    //Daily Runner
                return new UnityEngine.Vector3(2, 9, 29);
            case 13:    //Missionary
                return new UnityEngine.Vector3(2, 4, 8);
            case 14:    //Mission Master
                return new UnityEngine.Vector3(10, 30, 60);
            case 15:    //Magnetia
                return new UnityEngine.Vector3(8, 16, 30);
            case 16:    //Money Bags
                return new UnityEngine.Vector3(200, 800, 1400);
            case 17:    //Super Chest
                return new UnityEngine.Vector3(5, 30, 130);
            case 18:    //Trophy Champion
                return new UnityEngine.Vector3(4, 4, 4);
        }

        return UnityEngine.Vector3.zero;
    }

    //Function used to return a TON based on their parameter
    UnityEngine.Vector3 GetLevelConditionForDesc(int award)
    {
        // Numbers shown in descriptions. For cumulative awards, each tier after the first shows
        // only the amount beyond the previous threshold. For per-run awards this table matches
        // GetLevelCondition.
        switch (award)
        {
            case 0:     //Total Runs
                return new UnityEngine.Vector3(100, 500, 5000);
            case 1:     //Coin Collector
                return new UnityEngine.Vector3(10000, 50000, 250000);
            case 2:     //Long Distance
                return new UnityEngine.Vector3(4000, 10000, 40000);
            case 3:     //Lucky Chest
                return new UnityEngine.Vector3(30, 250, 1000);
            case 4:     //Treasure Hunter
                return new UnityEngine.Vector3(50, 200, 600);
            case 5:     //Leading the Way
                return new UnityEngine.Vector3(10, 50, 250);
            case 6:     //Single Lane Wonder
                return new UnityEngine.Vector3(40, 60, 120);
            case 7:     //No Jumping
                return new UnityEngine.Vector3(40, 60, 120);
            case 8:     //Pet Friends
                return new UnityEngine.Vector3(3, 6, 10);
            case 9:     //Powerup Paradise
                return new UnityEngine.Vector3(500, 2500, 15000);
            case 10:    //Precise
                return new UnityEngine.Vector3(160, 500, 1234);
            case 11:    //Upgraded
                return new UnityEngine.Vector3(1, 3, 5);
            case 12:    //Daily Runner
                return new UnityEngine.Vector3(2, 9, 29);
            case 13:    //Missionary
                return new UnityEngine.Vector3(2, 4, 8);
            case 14:    //Mission Master
                return new UnityEngine.Vector3(10, 30, 60);
            case 15:    //Magnetia
                return new UnityEngine.Vector3(8, 16, 30);
            case 16:    //Money Bags
                return new UnityEngine.Vector3(200, 800, 1400);
            case 17:    //Super Chest
                return new UnityEngine.Vector3(5, 25, 100);
            case 18:    //Trophy Champion
                return new UnityEngine.Vector3(4, 4, 4);
        }

        return UnityEngine.Vector3.zero;
    }

    // Function used to get the award description's. We have one variable which is a number.
    string GetAwardDescription(int award, int level)
    {
        // Level 3, with all tiers claimed, returns an empty description.
        string desc = string.Empty;
        int awardNumber;

        #region Setting the award requirement number
        // Set the correct award description number
        switch (level)
        {
            case 0:
                awardNumber = (int)GetLevelConditionForDesc(award).x;
                break;
            case 1:
                awardNumber = (int)GetLevelConditionForDesc(award).y;
                break;
            case 2:
                awardNumber = (int)GetLevelConditionForDesc(award).z;
                break;
            default:
                return string.Empty;
        }
        #endregion

        switch (award)
        {
            case 0:     // Total Runs
                // Cumulative awards use a second phrasing after the first tier, because the number
                // is then the extra amount rather than the total.
                desc = string.Format((level > 0) ? "再跑 {0} 次" 
                    : "跑 {0} 次", awardNumber);
                break;
            case 1:     // Coin Collector
                desc = string.Format((level > 0) ? "再收集 {0} 金币" 
                    : "收集 {0} 金币", awardNumber);
                break;
            case 2:     // Long Distance
                desc = string.Format("跑 {0} 米在一回合",
                    awardNumber);
                break;
            case 3:     // Lucky Chest
                desc = string.Format((level > 0) ? "再开 {0} 个礼盒" 
                    : "开 {0} 个礼盒", awardNumber);
                break;
            case 4:     // Treasure Hunter
                desc = string.Format((level > 0) ? "再收集 {0} 个勋章"
                    : "收集 {0} 个勋章", awardNumber);
                break;
            case 5:     // Leading the Way
                desc = string.Format((level > 0) ? "在使用 {0} 个抢先"
                    : "使用 {0} 个抢先", awardNumber);
                break;
            case 6:     // Single Lane Wonder
                desc = string.Format("在同一条轨迹上 {0} 秒",
                    awardNumber);
                break;
            case 7:     // No Jumping
                desc = string.Format("坚持不跳跃 {0} 秒",
                    awardNumber);
                break;
            case 8:     // Pets
                desc = string.Format("解锁 {0} 个宠物",
                    awardNumber);
                break;
            case 9:     // Powerup Paradise
                desc = string.Format((level > 0) ? "再收集 {0} 个道具"
                    : "收集 {0} 个道具", awardNumber);
                break;
            case 10:    // Precise
                desc = string.Format("收集完 {0} 金币在单局",
                    awardNumber);
                break;
            case 11:    // Upgraded
                desc = string.Format("所有道具升级到级别 {0}",
                    awardNumber);
                break;
            case 12:    // Missionary
                // Shows one more than the stored threshold, so 2 is shown as 3.
                desc = string.Format("收集 {0}日常单词在单行轨道中",
                    awardNumber + 1);
                break;
            case 13:    // Resuer
                desc = string.Format("恢复 {0} 次单局中", awardNumber);
                break;
            case 14:    // Mission Master
                desc = string.Format("完成 {0} 个任务",
                    awardNumber);
                break;
            case 15:    // Magnetia
                desc = string.Format("收集 {0} 个磁铁单局中",
                    awardNumber);
                break;
            case 16:    // Money Bags
                desc = string.Format("收集 {0} 道具收益的金币单局中",
                    awardNumber);
                break;
            case 17:    // Super Chest
                desc = string.Format((level > 0) ? "再打开 {0} 个大礼包" : "打开 {0} 个大礼包",
                    awardNumber);
                break;
            case 18:    // Trophy Champion
                desc = string.Format("收集 {0} 个奖杯",
                    awardNumber);
                break;
        }

        return desc;
    }

    // Function used to create the award name and unlocked pet arrays
    private void CreateArrays()
    {
        // Rebuilt on every call so the pet flags match the current save. Names are in award index
        // order 0 to 18, the same order as awardTabArray.
        awardNameArray = new string[] { "常规跑",
			"金币收集者",
			"长距离",
			"幸运礼盒",
			"寻宝猎人",
			"领先的英雄",
			"单车道奇迹",
			"不跳跃",
			"宠物之友",
			"道具天堂",
			"精准",
			"升级",
			"用单词赢得比赛",
			"不败神宠",
			"任务大师",
			"疯狂磁铁",
			"硬币提高赏金",
			"终极奥秘",
			"奖杯收集者"};

        // Only the count of true entries is used, so order does not matter. A pet counts toward
        // award 8 only if it is listed here.
        unlockedPets = new bool[] {SaveData.LabradorUnlocked,
            SaveData.WhiteKittenUnlocked,
            SaveData.BlackKittenUnlocked,
            SaveData.GingerKittenUnlocked,
            SaveData.HuskyUnlocked,
            SaveData.PugUnlocked,
            SaveData.RabbitUnlocked,
            SaveData.DachsundUnlocked,
            SaveData.ReindeerUnlocked,
            SaveData.UnicornUnlocked,
            SaveData.DonkeyUnlocked,
            SaveData.PigletUnlocked,
            SaveData.DucklingUnlocked,
            SaveData.LambUnlocked,
            SaveData.LionUnlocked};
    }

    // Class used to represent the each Award Tab
    [System.Serializable]
    public class AwardTab
    {
        public Text awardName;                  //Holds the name of the award
        public Text awardDescription;           //Holds the description of the award
        public Text completionPercentage;       //Holds the award's completion percentage
        public Text rewardAmountText;           //Holds the amount of gems to be collected for that award
        public Image star1;                     //Holds the first star
        public Image star2;                     //Holds the second star
        public Image star3;                     //Holds the third star
        public Image completionBar;             //Holds the completion bar
        public Image completionFill;            //Holds the fill amount
        public Image completedImage;            //Holds the completion image
        public Button collectRewardButton;      //Holds the collect reward button
        public GameObject exclamationMark;      //Holds the game object for this awards exclamation mark, indicating when an award is READY to collect
        int rewardAmount;                       //Holds the reward amount which can be collected on complete
        Color col_Star1, col_Star2, col_Star3;  //Holds the colour for the stars

        // Set all the stars of the each AwardTab
        public void SetStars(int awardLevel)
        {
            // awardLevel is the number of tiers claimed. The completed image is hidden first and
            // only turned back on for level 3.
            completedImage.gameObject.SetActive(false);

            // Tier colours are parsed from hex strings on every call.
            UnityEngine.ColorUtility.TryParseHtmlString("#CF8853", out col_Star1);
            UnityEngine.ColorUtility.TryParseHtmlString("#D4D4D4", out col_Star2);
            UnityEngine.ColorUtility.TryParseHtmlString("#FFC600", out col_Star3);

            // Check which levels have been completed and set the star image appropriately
            switch (awardLevel)
            {
                case 0:
                    // Shows the gems for the next claim: level n pays n + 1, as in
                    // CollectRewardOnClick.
                    rewardAmountText.text = "1";

                    star1.color = Colors.transparent_QUARTER;
                    star2.color = Colors.transparent_QUARTER;
                    star3.color = Colors.transparent_QUARTER;
                    break;
                case 1:
                    rewardAmountText.text = "2";

                    star1.color = col_Star1;
                    star2.color = Colors.transparent_QUARTER;
                    star3.color = Colors.transparent_QUARTER;
                    break;
                case 2:
                    rewardAmountText.text = "3";

                    star1.color = col_Star1;
                    star2.color = col_Star2;
                    star3.color = Colors.transparent_QUARTER;
                    break;
                case 3:
                    rewardAmountText.text = string.Empty;

                    // Set all stars to active, enable the completed image and disable the completion bar
                    star1.color = col_Star1;
                    star2.color = col_Star2;
                    star3.color = col_Star3;
                    completedImage.gameObject.SetActive(true);
                    completionBar.gameObject.SetActive(false);
                    break;
            }
        }
    }

    [System.Serializable]
    public class TrophyChampionTab
    {
        public Text completionPercentage;       //Holds the award's completion percentage
        public Text rewardAmount;               //Holds the amount of gems to be collected for that award
        public Image star1;                     //Holds the star
        public Image completionFill;            //Holds the fill amount
        public Image completedImage;            //Holds the completion image
        public Button collectRewardButton;      //Holds the collect reward button

        public void SetComplete(bool isComplete)
        {
            completedImage.gameObject.SetActive(isComplete);
            completionFill.fillAmount = isComplete ? 1f : 0f;
            completionPercentage.text = (isComplete ? 100 : 0) + "%";
        }
    }
}
