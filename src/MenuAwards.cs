/*
 * Presents the awards screen as an IMenu. Start records where the two panels sit and wires the
 * three buttons. Each Show refreshes the award tabs, scrolls to the top, logs a page view and, if
 * animatedShow is set, slides the panels in once. The button handlers go through NMenuManager to
 * open the missions menu on a given tab or the treasure hunt menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuAwards : IMenu
{
	public bool animatedShow = false;
	public AwardsPanel awardPanel;
	
	[SerializeField]
	private GameObject mainPanel;
	[SerializeField]
	private GameObject bottomPanel;
	[SerializeField]
	private Button tasksButton;
	[SerializeField]
	private Button missionsButton;
	[SerializeField]
	private Button treasureHuntButton;
	[SerializeField]
	private ScrollRect scrollView;
	
	/// <summary>
	/// These are cached in Start so AnimatedShow can tween the panels back to their laid-out spots.
	/// </summary>
	private Vector3 origMainPanelPos;
	private Vector3 origBottomPanelPos;
	
	private void Start() {
		origMainPanelPos = mainPanel.transform.localPosition;
		origBottomPanelPos = bottomPanel.transform.localPosition;
		
		tasksButton.onClick.AddListener(DailyTaskOnClick);
		missionsButton.onClick.AddListener(MissionsOnClick);
		treasureHuntButton.onClick.AddListener(TreasureHuntOnClick);
	}
	
	#region OnClicks
	private void DailyTaskOnClick() {
		NMenuManager.Manager.PopMenu();
		// The tab and flag are set before DisplayMissionsMenu so they are in place when it runs.
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = (int)IAPPanel.TABS.TASKS;
		NMenuManager.Manager.m_MenuMissions.goToTaskTab = true;
		NMenuManager.Manager.DisplayMissionsMenu();
	}
	
	private void MissionsOnClick() {
		NMenuManager.Manager.PopMenu();
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = (int)IAPPanel.TABS.MISSIONS;
		NMenuManager.Manager.m_MenuMissions.goToMissionsTab = true;
		NMenuManager.Manager.DisplayMissionsMenu();
	}
	
	private void TreasureHuntOnClick() {
		// Unlike the other handlers, this clears the whole stack back to the main menu rather than
		// popping only this menu.
		NMenuManager.Manager.m_MenuMissions.lastOpenTab = (int)IAPPanel.TABS.TREASURE;
		NMenuManager.Manager.ClearToMainMenu();
		NMenuManager.Manager.DisplayTreasureHuntMenu();
	}
	#endregion
	
	public override void Show() {
		base.Show();
		StartCoroutine(AnimatedShow());
		awardPanel.UpdateTabs();
		// In a ScrollRect, 1 is the top of the content.
		scrollView.verticalNormalizedPosition = 1;
		
		// Log the analytic for the awards menu
		PluginInterface.GoogleAnalyticsInstance.LogPageView("Awards Menu");
	}
	
	IEnumerator AnimatedShow() {
		if(animatedShow) { // Move these mainpanel and bottom panel
			// The flag is cleared so the slide plays only on the first Show after it is set.
			animatedShow = false;
			// The panels jump to an offset position, then ease back to their cached positions.
			mainPanel.transform.localPosition = origMainPanelPos + RightOffset;
			bottomPanel.transform.localPosition = origBottomPanelPos + DownOffset;
			AVUtility.TweenPositionEaseInOut(mainPanel, TWEEN_POSITION_TIME, origMainPanelPos);
			AVUtility.TweenPositionEaseInOut(bottomPanel, TWEEN_POSITION_TIME, origBottomPanelPos);
		}
		yield break;
	}

	public override void GemClick() {
		NMenuManager.Manager.DisplayPurchaseMenu("Awards Menu");
	}
	
	public override void CloseClick () {
		NMenuManager.Manager.ClearToMainMenu();
	}
}
