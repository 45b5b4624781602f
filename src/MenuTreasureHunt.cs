/*
 * Runs a monthly treasure-hunt menu made of three weekly token goals, with week numbers counted
 * from a fixed start date. CurrWeek turns the days elapsed since that date into weekTime and
 * monthTime, where a month is four weeks. getWeek maps weekTime modulo 4 onto currentWeek 1–4, and
 * week 4 reuses week 3's goal, counter and reward. MonthlyReset clears the SaveData progress once
 * a new month begins. Show refreshes the week, loads the reward set, draws the panel through
 * ChangeWeekPanel and starts the clock animation, while gameplay calls SaveTokens, GetTokens and
 * CanSpawnTreasureTokens against the same currentWeek.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class MenuTreasureHunt : IMenu {
	public GameObject mainPanel;
	public GameObject bottomPanel;

	public GameObject objectiveUnknownText;

	public GameObject awardsExclamationMark;

	/// <summary>
	/// Panel positions captured in Start. The show and hide animations offset the panels from these
	/// positions and snap them back, so Start must run before either animation.
	/// </summary>
	private Vector3 origMainPanelPos;
	private Vector3 origBottomPanelPos;

	/// <summary>
	/// The week panel on screen (1–3). ClickClaimReward reads it to decide which week's reward to
	/// grant.
	/// </summary>
	int panelViewing = 0;
	/// <summary>
	/// Position in the four-week cycle, 1–4, set by getWeek. It is 0 until then, and in that state
	/// token reads return 0 and limit lookups take their fallback.
	/// </summary>
	int currentWeek = 0;

	/// <summary>
	/// Index 1–5 into the reward tables of HuntReward and ClickClaimReward, copied from
	/// SaveData.RewardSet in Show.
	/// </summary>
	int rewardSet = 0;

	/// <summary>
	/// Whole weeks elapsed since startDate; monthTime is weekTime / 4.
	/// </summary>
	int weekTime = 0;
	int monthTime = 0;

	DateTime startDate;
	System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;

	//token win limits per week
	int week1TokenLimit = 10;
	int week2TokenLimit = 20;
	int week3TokenLimit = 40;

	public Button backgroundButton;
	public Button Week1Button;
	public Button Week2Button;
	public Button Week3Button;
	public Button claimRewardButton;

	//What's New/Quick Links
	public Button tasksButton;
	public Button missionsButton;
	public Button awardsButton;

	public Image rewardImage;
	public Image objectiveCompletionFill;
	public Image objectiveCompleteImage;
	public Image objectiveFailedImage;
	public Image timeLeftClockFill;

	public Sprite orangeButton;
	public Sprite GreenButtonPressed;
	public Sprite shieldSprite;
	public Sprite boostSprite;
	public Sprite coinSprite;
	public Sprite carrotSprite;
	public Sprite fishSprite;
	public Sprite boneSprite;
	public Sprite gemSprite;
	public Sprite giftBoxSprite;
	public Sprite megaGiftBoxSprite;



	public Text timeLeftText;
	public Text week1ButtonStatusText;
	public Text week2ButtonStatusText;
	public Text week3ButtonStatusText;

	public Text objectiveText;
	public Text completionText;
	public Text rewardDescriptionText;
	/// <summary>
	/// Gates the countdown refresh in Update. It is set true at the end of Show and false when the
	/// menu closes.
	/// </summary>
	bool canRunTimeLeft = false;

	/// <summary>
	/// One-shot flag set from outside this class. When it is true, the next AnimatedShow slides the
	/// panels in and then clears the flag.
	/// </summary>
	public bool animatedShow = false;

	void Start()
	{
		// Anchor for all week arithmetic: week 0 begins at this moment, and every day count is
		// measured from it.
		startDate = new DateTime (/*year*/ 2018, /*months*/ 5, /*days*/ 14, /*hours*/ 0, /*minutes*/ 01, /*seconds*/ 00);

		origMainPanelPos = mainPanel.transform.localPosition;
		origBottomPanelPos = bottomPanel.transform.localPosition;

		//week select buttons
		Week1Button.onClick.AddListener (ClickWeek1);
		Week2Button.onClick.AddListener (ClickWeek2);
		Week3Button.onClick.AddListener (ClickWeek3);
		backgroundButton.onClick.AddListener (CloseTreasurehuntMenu);

		//claim reward button
		claimRewardButton.onClick.AddListener(ClickClaimReward);

		//daily task, missions and awards shortcut buttons
		tasksButton.onClick.AddListener(DailyTaskOnClick);
		missionsButton.onClick.AddListener(MissionsOnClick);
		awardsButton.onClick.AddListener(AwardsOnClick);

		// Sets currentWeek and applies any monthly reset before the menu is first shown.
		getWeek ();
		DateOfWeekEnd ();
	}

	void OnDisable()
	{
		SaveData.LastOpenTreasureHunt = System.DateTime.Now.ToString();
	}

	void Update()
	{
		if (canRunTimeLeft) {
			// TimeLeft recomputes weekTime every frame, so the countdown rolls into the next week
			// without the menu being reopened.
			timeLeftText.text = TimeLeft ();
		}
	}

	/// <summary>
	/// The tab fields are set after PopMenu and before DisplayMissionsMenu, so the missions menu
	/// already sees them when it is displayed.
	/// </summary>
	void DailyTaskOnClick()
	{
		NMenuManager.Manager.PopMenu ();
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = 0;
		NMenuManager.Manager.m_MenuMissions.goToTaskTab = true;
		NMenuManager.Manager.DisplayMissionsMenu();
	}

	void MissionsOnClick()
	{
		NMenuManager.Manager.PopMenu();
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = 1;
		NMenuManager.Manager.m_MenuMissions.goToMissionsTab = true;
		NMenuManager.Manager.DisplayMissionsMenu();
	}

	void AwardsOnClick()
	{
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = 3;
		NMenuManager.Manager.PopMenu();
		NMenuManager.Manager.DisplayAwardsMenu ();
	}

	void ClickWeek1()
	{
		GameAudioController.PlayStandardUIClick ();
		ChangeWeekPanel (1);
		panelViewing = 1;
	}

	void ClickWeek2()
	{
		GameAudioController.PlayStandardUIClick ();
		ChangeWeekPanel (2);
		panelViewing = 2;
	}

	void ClickWeek3()
	{
		GameAudioController.PlayStandardUIClick ();
		// Week 4 has no button of its own. Passing 4 makes ChangeWeekPanel draw week 3's panel
		// while its currentWeek == week test still matches, so live progress is shown.
		if (currentWeek == 4) {
			ChangeWeekPanel (4);
		}else {
			ChangeWeekPanel (3);
		}
		panelViewing = 3;
	}

	/// <summary>
	/// Grants the reward for the viewed week's row in the current reward set and marks that week as
	/// claimed. For example, panelViewing 2 with rewardSet 3 adds 5000 coins. Completion is not
	/// checked here; only the button's visibility, set in ChangeWeekPanel, limits when a claim can
	/// happen. A rewardSet outside 1–5 still sets the claimed flag but grants nothing.
	/// </summary>
	void ClickClaimReward()
	{
		if (panelViewing == 1) {
			SaveData.Week1RewardClaimed = true;

			switch (rewardSet) {
			case 1:
				SaveData.Coins += 2500;
				break;
			case 2:
				SaveData.Helmet += 5;
				break;
			case 3:
				SaveData.Gems += 2;
				break;
			case 4:
				SaveData.UnopenedBoxes += 3;
				break;
			case 5:
				SaveData.SuperBoost += 1;
				break;
			}
		}

		if (panelViewing == 2) {
			SaveData.Week2RewardClaimed = true;

			switch (rewardSet) {
			case 1:
				SaveData.UnopenedMegaBoxes += 1;
				break;
			case 2:
				SaveData.SuperBoost += 3;
				break;
			case 3:
				SaveData.Coins += 5000;
				break;
			case 4:
				SaveData.Helmet += 10;
				break;
			case 5:
				SaveData.Gems += 6;
				break;
			}
		}

		if (panelViewing == 3) {
			SaveData.Week3RewardClaimed = true;

			switch (rewardSet) {
			case 1:
				SaveData.Gems += 10;
				break;
			case 2:
				SaveData.UnopenedMegaBoxes += 1;
				break;
			case 3:
				SaveData.Helmet += 20;
				break;
			case 4:
				SaveData.SuperBoost += 6;
				break;
			case 5:
				SaveData.Coins += 10000;
				break;
			}
		}

		// Hiding the button stops a second claim. It only reappears through ChangeWeekPanel, which
		// checks the claimed flag first.
		claimRewardButton.gameObject.SetActive (false);
	}

	/// <summary>
	/// Returns the goal for currentWeek, with weeks 3 and 4 sharing week 3's limit. It returns 0
	/// while currentWeek is unset.
	/// </summary>
	public int CheckTokenLimit()
	{
		if (currentWeek == 1) {
			return week1TokenLimit;
		}

		if (currentWeek == 2) {
			return week2TokenLimit;
		}

		if (currentWeek == 3 || currentWeek == 4) {
			return week3TokenLimit;
		}

		return 0;
	}

	/// <summary>
	/// Sets the current week's completed flag once its tokens reach the limit, and week 4 sets week
	/// 3's flag. The flag stays set until MonthlyReset clears it.
	/// </summary>
	public void CheckForMaxTokensReached()
	{
		if (currentWeek == 1 && GetTokens() >= week1TokenLimit) {
			SaveData.WeekOneCompleted = true;
		}

		if (currentWeek == 2 && GetTokens() >= week2TokenLimit) {
			SaveData.WeekTwoCompleted = true;
		}

		if (currentWeek == 3 && GetTokens() >= week3TokenLimit) {
			SaveData.WeekThreeCompleted = true;
		}

		if (currentWeek == 4 && GetTokens() >= week3TokenLimit) {
			SaveData.WeekThreeCompleted = true;
		}
	}

	/// <summary>
	/// Redraws the objective area for one week. It first resets the shared widgets: reward shown,
	/// claim button hidden, fill empty and opaque. For the chosen week it then highlights that
	/// week's button, writes the goal, and shows the complete mark plus a claim button if the week
	/// is completed and unclaimed. Finally it picks a state. The current week shows live tokens. A
	/// week whose status text holds the ended label shows its stored tokens dimmed, plus the failed
	/// mark if it was never completed. A week labelled upcoming hides the reward.
	/// </summary>
	void ChangeWeekPanel(int week)
	{
		rewardImage.gameObject.SetActive (true);
		objectiveUnknownText.SetActive (false);
		claimRewardButton.gameObject.SetActive (false);

		completionText.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		var objWidth = 0.0f;

		objectiveCompletionFill.fillAmount = objWidth;
		objectiveCompletionFill.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);

		objectiveCompleteImage.gameObject.SetActive (false);
		objectiveFailedImage.gameObject.SetActive (false);
		
		switch (week) 
		{
			case 1:
				Week1Button.image.sprite = GreenButtonPressed;
				Week2Button.image.sprite = orangeButton;
				Week3Button.image.sprite = orangeButton;

				objectiveText.text = "收集 " + week1TokenLimit + " 瓢虫勋章";
				completionText.text = "0/" + week1TokenLimit;

				if (SaveData.WeekOneCompleted) {
					objectiveCompleteImage.gameObject.SetActive (true);
					Debug.Log ("week 1 reward claimed = " + SaveData.Week1RewardClaimed);
					if (!SaveData.Week1RewardClaimed) {
						claimRewardButton.gameObject.SetActive (true);
					} else {
						claimRewardButton.gameObject.SetActive (false);
					}
				}

				if (currentWeek == week) {
					HuntReward (1);

					completionText.text = GetTokens() +"/"+ week1TokenLimit;
					objWidth = GetTokens();
					// objWidth is a float, so this is a true division: for example, 7 tokens
					// against a limit of 10 gives a 0.7 fill. The Image clamps fillAmount to the
					// range 0–1.
					objWidth /= week1TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
				}
				else if (week1ButtonStatusText.text == "已结束")
				{
					HuntReward (1);

					if (!SaveData.WeekOneCompleted) {
						objectiveFailedImage.gameObject.SetActive (true);
					}

					// Reads week 1's own counter directly, because currentWeek has moved past it.
					// The half-alpha colours mark a past week.
					objWidth = GetTokens(1);
					objWidth /= week1TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
					objectiveCompletionFill.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);

					completionText.text = GetTokens (1) +"/" + week1TokenLimit;
					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
				}
				else if (week1ButtonStatusText.text == "即将开启")
				{
					// For an upcoming week HuntReward is not called; the reward image is hidden
					// and the unknown-objective text appears in its place.
					rewardDescriptionText.text = "未开放";
					
					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
					rewardImage.gameObject.SetActive (false);
					objectiveUnknownText.SetActive (true);
				}
				break;
			case 2:
				Week1Button.image.sprite = orangeButton;
				Week2Button.image.sprite = GreenButtonPressed;
				Week3Button.image.sprite = orangeButton;

				objectiveText.text = "收集 " + week2TokenLimit + " 瓢虫勋章";
				completionText.text = "0/" + week2TokenLimit;

				if (SaveData.WeekTwoCompleted) {
					objectiveCompleteImage.gameObject.SetActive (true);
					Debug.Log ("week 2 reward claimed = " + SaveData.Week2RewardClaimed);
					if (!SaveData.Week2RewardClaimed) {
						claimRewardButton.gameObject.SetActive (true);
					} else {
						claimRewardButton.gameObject.SetActive (false);
					}
				}

				if (currentWeek == week) {
					HuntReward (2);

					completionText.text = GetTokens() +"/"+ week2TokenLimit;
					objWidth = GetTokens();
					objWidth /= week2TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
				}
				else if (week2ButtonStatusText.text == "已结束") 
				{
					HuntReward (2);

					if (!SaveData.WeekTwoCompleted) {
						objectiveFailedImage.gameObject.SetActive (true);
					}

					objWidth = GetTokens(2);
					objWidth /= week2TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
					objectiveCompletionFill.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
					
					completionText.text = GetTokens (2) +"/" + week2TokenLimit;
					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
				}
				else if (week2ButtonStatusText.text == "即将开启")
				{
					rewardDescriptionText.text = "未开放";

					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
					rewardImage.gameObject.SetActive (false);
					objectiveUnknownText.SetActive (true);
				}
				break;
			// Week 4 falls through to week 3's display and reward row.
			case 3:
			case 4:
				Week1Button.image.sprite = orangeButton;
				Week2Button.image.sprite = orangeButton;
				Week3Button.image.sprite = GreenButtonPressed;

				objectiveText.text = "收集 " + week3TokenLimit + " 瓢虫勋章";
				completionText.text = "0/" + week3TokenLimit;

				if (SaveData.WeekThreeCompleted) {
					objectiveCompleteImage.gameObject.SetActive (true);
					Debug.Log ("week 3 reward claimed = " + SaveData.Week3RewardClaimed);
					if (!SaveData.Week3RewardClaimed) {
						claimRewardButton.gameObject.SetActive (true);
					} else {
						claimRewardButton.gameObject.SetActive (false);
					}
				}

				if (currentWeek == week) {
					HuntReward (3);

					completionText.text = GetTokens() +"/"+ week3TokenLimit;
					objWidth = GetTokens();
					objWidth /= week3TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
				}
				else if (week3ButtonStatusText.text == "已结束") 
				{
					HuntReward (3);

					if (!SaveData.WeekThreeCompleted) {
						objectiveFailedImage.gameObject.SetActive (true);
					}
					
					objWidth = GetTokens(3);
					objWidth /= week3TokenLimit;
					objectiveCompletionFill.fillAmount = objWidth;
					objectiveCompletionFill.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
					
					completionText.text = GetTokens (3) +"/" + week3TokenLimit;
					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
				}
				else if (week3ButtonStatusText.text == "即将开启")
				{
					rewardDescriptionText.text = "未开放";
					
					completionText.color = new Color (1.0f, 1.0f, 1.0f, 0.5f);
					rewardImage.gameObject.SetActive (false);
					objectiveUnknownText.SetActive (true);
				}
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// When monthTime exceeds the saved month, this clears all three weeks' completion flags, claim
	/// flags and token counts, then advances RewardSet. RewardSet wraps after 5, so 2 becomes 3 and
	/// 5 becomes 1, and a stored 0 becomes 1. The test is strictly greater, so the same or an
	/// earlier month never resets.
	/// </summary>
	void MonthlyReset()
	{
		CurrWeek ();
		var savedMonth = SaveData.LastOpenTreasureHuntMonth;

		Debug.Log("month "+ monthTime + ", "+ savedMonth);

		if (monthTime > savedMonth) 
		{
			Debug.Log ("MONTH RESET");

			SaveData.WeekOneCompleted = false;
			SaveData.WeekTwoCompleted = false;
			SaveData.WeekThreeCompleted = false;

			SaveData.Week1RewardClaimed = false;
			SaveData.Week2RewardClaimed = false;
			SaveData.Week3RewardClaimed = false;

			SaveData.Week1TokenAmount = 0;
			SaveData.Week2TokenAmount = 0;
			SaveData.Week3TokenAmount = 0;

			if (SaveData.RewardSet < 5) {
				SaveData.RewardSet += 1;
			} 
			else
				SaveData.RewardSet = 1;
		}
	}

	/// <summary>
	/// Adds one token to the current week's counter, with week 4 adding to week 3's counter. No
	/// limit is checked here; CanSpawnTreasureTokens performs that comparison.
	/// </summary>
	public void SaveTokens()
	{
		//Easy to save details
		if (currentWeek == 1) {
			SaveData.Week1TokenAmount += 1;
		} else if (currentWeek == 2) {
			SaveData.Week2TokenAmount += 1;
		} else if (currentWeek == 3 || currentWeek == 4) {
			SaveData.Week3TokenAmount += 1;
		}
	}

	public int GetTokens()
	{
		//get associated tokens
		int tokens = 0;

		if (currentWeek == 1) {
			tokens = SaveData.Week1TokenAmount;
		} else if (currentWeek == 2) {
			tokens = SaveData.Week2TokenAmount;
		}else if (currentWeek == 3 || currentWeek == 4) {
			tokens = SaveData.Week3TokenAmount;
		}

		return tokens;
	}

	/// <summary>
	/// Same mapping as GetTokens(), but for an explicit week, so past weeks can be read after
	/// currentWeek has moved on.
	/// </summary>
	public int GetTokens(int chosenWeek)
	{
		//get associated tokens
		int tokens = 0;

		if (chosenWeek == 1) {
			tokens = SaveData.Week1TokenAmount;
		} else if (chosenWeek == 2) {
			tokens = SaveData.Week2TokenAmount;
		}else if (chosenWeek == 3 || chosenWeek == 4) {
			tokens = SaveData.Week3TokenAmount;
		}

		return tokens;
	}

	/// <summary>
	/// Same mapping as CheckTokenLimit, except it falls back to 100 when currentWeek is unset.
	/// </summary>
	public int GetTokenLimit()
	{
		if (currentWeek == 1) {
			return week1TokenLimit;
		} else if (currentWeek == 2) {
			return week2TokenLimit;
		}else if (currentWeek == 3 || currentWeek == 4) {
			return week3TokenLimit;
		}

		return 100;
	}

	/// <summary>
	/// Order matters here. MonthlyReset compares the fresh monthTime against the saved month before
	/// the two lines below overwrite it. For example, weekTime 9 gives 9 % 4 = 1, so currentWeek is
	/// 2, and monthTime is 2.
	/// </summary>
	void getWeek()
	{
		CurrWeek ();
		MonthlyReset ();

		SaveData.LastOpenTreasureHuntWeek = weekTime;
		SaveData.LastOpenTreasureHuntMonth = monthTime;

		if (weekTime % 4 == 0) {
			currentWeek = 1;

			Debug.Log ("Week = "+ currentWeek);
		} else if (weekTime % 4 == 1) {
			currentWeek = 2;

			Debug.Log ("Week = "+ currentWeek);
		} else if (weekTime % 4 == 2) {
			currentWeek = 3;

			Debug.Log ("Week = "+ currentWeek);
		} else if (weekTime % 4 == 3) {
			currentWeek = 4;

			Debug.Log ("Week = "+ currentWeek);
		}
	}

	void CurrWeek()
	{
		var timeNow = DateTime.Now;
		// TimeSpan.Days truncates, so partial days are dropped. For example, 30 days elapsed gives
		// weekTime 4 and monthTime 1, which makes currentWeek 1.
		weekTime = (timeNow - startDate).Days /7;
		monthTime = weekTime / 4;
	}

	string TimeLeft()
	{
		CurrWeek();

		//Time left on this week.
		var timeNow = DateTime.Now;
		// The current week ends (weekTime + 1) * 7 days after startDate. For example, weekTime 4
		// ends at day 35.
		int daysToWeekEnd = (weekTime + 1) * 7;
		DateTime endTime = startDate.AddDays (daysToWeekEnd);

		TimeSpan diffResult =  endTime - timeNow;
		string timeLeft = string.Empty;

		// Shows the two largest nonzero units: days and hours, then hours and minutes, and
		// otherwise minutes and seconds.
		if (diffResult.Days > 0)
		{
			timeLeft =  string.Format("{0}天  {1}时", diffResult.Days, diffResult.Hours);
		}
		else if (diffResult.Hours > 0) 
		{
			timeLeft =  string.Format("{0}时  {1}分", diffResult.Hours, diffResult.Minutes);
		}
		else
		{
			timeLeft =  string.Format("{0}分  {1}秒", diffResult.Minutes, diffResult.Seconds);
		}


		return timeLeft;
	}

	TimeSpan DateOfWeekEnd()
	{
		var timeNow = DateTime.Now;
		DateTime nextMonday = GetNextWeekday(DateTime.Today, DayOfWeek.Monday);

		return nextMonday - timeNow;
	}

	public static DateTime GetNextWeekday(DateTime start, DayOfWeek day)
	{
		// The (... + 7) % 7 ensures we end up with a value in the range [0, 6]
		int daysToAdd = ((int)day - (int)start.DayOfWeek + 7) % 7;
		return start.AddDays(daysToAdd);
	}

	/// <summary>
	/// True while the current week's tokens are below its limit, with weeks 3 and 4 using week 3's
	/// limit. It is false when currentWeek is unset, because no case matches.
	/// </summary>
	public bool CanSpawnTreasureTokens()
	{
		var canWinTokens = false;

		switch (currentWeek) 
		{
		case 1:
			canWinTokens = GetTokens() < week1TokenLimit;
			break;
		case 2:
			canWinTokens = GetTokens() < week2TokenLimit;
			break;
		case 3:
		case 4:
			canWinTokens = GetTokens() < week3TokenLimit;
			break;
		}

		Debug.Log ("Week "+ currentWeek +". " + GetTokens() + " Tokens. Can Spawn Tokens = "+ canWinTokens);

		return canWinTokens;
	}

	/// <summary>
	/// Shows the sprite and description for one week's row in the current reward set. The texts
	/// must match the amounts granted in ClickClaimReward. A rewardSet outside 1–5 leaves the
	/// previous image and text unchanged.
	/// </summary>
	void HuntReward(int week)
	{
		switch(rewardSet)
		{
		case 1:
			switch (week) {
			case 1:
				rewardImage.sprite = coinSprite;
				rewardDescriptionText.text = "2,500金币!";
				break;
			case 2:
				rewardImage.sprite = megaGiftBoxSprite;
				rewardDescriptionText.text = "大礼包!";
				break;
			case 3:
			case 4:
				rewardImage.sprite = gemSprite;
				rewardDescriptionText.text = "10个钻石!";
				break;
			default:
				break;
			}
			break;
		case 2:
			switch (week) {
			case 1:
				rewardImage.sprite = shieldSprite;
				rewardDescriptionText.text = "5个彩虹防护罩!";
				break;
			case 2:
				rewardImage.sprite = boostSprite;
				rewardDescriptionText.text = "3个冲刺道具!";
				break;
			case 3:
			case 4:
				rewardImage.sprite = megaGiftBoxSprite;
				rewardDescriptionText.text = "大礼包!";
				break;
			default:
				break;
			}
			break;
		case 3:
			switch (week) {
			case 1:
				rewardImage.sprite = gemSprite;
				rewardDescriptionText.text = "2个钻石!";
				break;
			case 2:
				rewardImage.sprite = coinSprite;
				rewardDescriptionText.text = "5,000金币!";
				break;
			case 3:
			case 4:
				rewardImage.sprite = shieldSprite;
				rewardDescriptionText.text = "20个彩虹防护罩!";
				break;
			default:
				break;
			}
			break;
		case 4:
			switch (week) {
			case 1:
				rewardImage.sprite = giftBoxSprite;
				rewardDescriptionText.text = "3个礼盒!";
				break;
			case 2:
				rewardImage.sprite = shieldSprite;
				rewardDescriptionText.text = "10个彩虹防护罩!";
				break;
			case 3:
			case 4:
				rewardImage.sprite = boostSprite;
				rewardDescriptionText.text = "6个冲刺道具!";
				break;
			default:
				break;
			}
			break;
		case 5:
			switch (week) {
			case 1:
				rewardImage.sprite = boostSprite;
				rewardDescriptionText.text = "1个冲刺道具!";
				break;
			case 2:
				rewardImage.sprite = gemSprite;
				rewardDescriptionText.text = "6个钻石!";
				break;
			case 3:
			case 4:
				rewardImage.sprite = coinSprite;
				rewardDescriptionText.text = "10,000金币!";
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Pulses the clock fill in quarter steps. Each step adds 0.02 per frame until the next quarter
	/// is reached, which takes about 13 frames, then snaps to that quarter and waits 0.87 s of real
	/// time. After reaching 1, fillClockwise flips and the fill drains quarter by quarter back to
	/// 0. The loop repeats while the main panel is active in the hierarchy.
	/// </summary>
	IEnumerator TimeLeftClock()
	{
		timeLeftClockFill.fillClockwise = true;
		timeLeftClockFill.fillAmount = 0.0f;
		var fillAmount = 0.0f;

		while (mainPanel.activeInHierarchy) 
		{
			if (timeLeftClockFill.fillClockwise) {
				fillAmount+= 0.25f;

				while (timeLeftClockFill.fillAmount < fillAmount) 
				{
					timeLeftClockFill.fillAmount += 0.02f;

					yield return new WaitForEndOfFrame ();
				}

				timeLeftClockFill.fillAmount = fillAmount;

				if (timeLeftClockFill.fillAmount >= 1.0f) {
					timeLeftClockFill.fillClockwise = false;
					fillAmount = 1.0f;
				}
			} else {
				fillAmount-= 0.25f;

				while (timeLeftClockFill.fillAmount > fillAmount) 
				{
					timeLeftClockFill.fillAmount -= 0.02f;

					yield return new WaitForEndOfFrame ();
				}

				timeLeftClockFill.fillAmount = fillAmount;

				if (timeLeftClockFill.fillAmount <= 0.0f) {
					timeLeftClockFill.fillClockwise = true;
					fillAmount = 0;
				}
			}

			// A realtime wait keeps the clock ticking even when Time.timeScale is 0.
			yield return  new WaitForSecondsRealtime (0.87f);
		}

		yield break;
	}

	void CloseTreasurehuntMenu()
	{
		// canRunTimeLeft is cleared at once, so Update stops redrawing the countdown while the
		// hide animation plays.
		StartCoroutine (AnimatedHide ());
		canRunTimeLeft = false;
	}

	public override void CloseClick()
	{
		CloseTreasurehuntMenu();
	}

	public override void GemClick()
	{
		NMenuManager.Manager.DisplayPurchaseMenu ("Treasure Hunt");
	}

	/// <summary>
	/// getWeek runs before rewardSet is read and before ChangeWeekPanel, so the panel reflects any
	/// monthly reset. ChangeWeekPanel runs before the status texts are written below, and its ended
	/// and upcoming branches compare against those texts.
	/// </summary>
	public override void Show()
	{
		base.Show ();

		PluginInterface.GoogleAnalyticsInstance.LogPageView("TreasureHunt");

		StartCoroutine (AnimatedShow ());
		awardsExclamationMark.SetActive(NMenuManager.Manager.m_MenuAwards.awardPanel.AwardReadyToCollect());

		getWeek ();
		rewardSet = SaveData.RewardSet;

		StartCoroutine (TimeLeftClock ());
		ChangeWeekPanel (currentWeek);
		// Week 4 shares week 3's panel and reward, as in ClickWeek3.
		panelViewing = currentWeek == 4 ? 3 : currentWeek;

		canRunTimeLeft = true;

		switch (currentWeek) {
		case 1:
			week1ButtonStatusText.text = "当前";
			week2ButtonStatusText.text = "即将开启";
			week3ButtonStatusText.text = "即将开启";
			break;
		case 2:
			week1ButtonStatusText.text = "已结束";
			week2ButtonStatusText.text = "当前";
			week3ButtonStatusText.text = "即将开启";
			break;
		case 3:
		case 4:
			week1ButtonStatusText.text = "已结束";
			week2ButtonStatusText.text = "已结束";
			week3ButtonStatusText.text = "当前";
			break;
		default:
			break;
		}

		// Any completion flag set here shows on the next ChangeWeekPanel redraw.
		CheckForMaxTokensReached ();
	}

	private IEnumerator AnimatedHide()
	{
		GameAudioController.PlayMenuBack();

		AVUtility.TweenPositionEaseInOut(mainPanel, 
			TWEEN_POSITION_TIME, 
			origMainPanelPos + LeftOffset);
		
		AVUtility.TweenPositionEaseInOut(bottomPanel,
			TWEEN_POSITION_TIME, 
			origBottomPanelPos + DownOffset);
		
		// Waits for the tween to finish before clearing to the main menu and restoring the panel
		// positions, so the next Show starts from the stored layout.
		yield return new WaitForSeconds(TWEEN_POSITION_TIME);
		
		NMenuManager.Manager.ClearToMainMenu();
		
		mainPanel.transform.localPosition = origMainPanelPos;
		bottomPanel.transform.localPosition = origBottomPanelPos;
	}

	private IEnumerator AnimatedShow()
	{
		if(animatedShow)
		{
			animatedShow = false;
			mainPanel.transform.localPosition = origMainPanelPos + RightOffset;
			bottomPanel.transform.localPosition = 
				origBottomPanelPos + DownOffset;
			
			AVUtility.TweenPositionEaseInOut(mainPanel, 
				TWEEN_POSITION_TIME, 
				origMainPanelPos);
			
			AVUtility.TweenPositionEaseInOut(bottomPanel,
				TWEEN_POSITION_TIME,
				origBottomPanelPos);
		}
		else
		{
			// When not animating, the panels are pinned at their stored positions for four frames,
			// overriding any tween still running from an earlier hide.
			for(int count = 0; count < 4; ++count)
			{
				mainPanel.transform.localPosition = origMainPanelPos;
				bottomPanel.transform.localPosition = origBottomPanelPos;
				yield return null;
			}
		}
		
		yield return null;
	}
}
