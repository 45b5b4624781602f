using UnityEngine;

/// <summary>
/// The missions menu with its two tabs: the daily task (the word of the day and the 30-day streak)
/// and the missions. goToTaskTab and goToMissionsTab ask the next Show to open that tab.
/// </summary>
public class MenuMissions : IMenu
{
	public int lastOpenTab;
	public bool goToTaskTab;
	public bool goToMissionsTab;

	[SerializeField] DailyTaskPanel m_DailyTaskPanel;
	[SerializeField] GameObject m_MissionsPanel;

	public override void Show()
	{
		base.Show();
		if (goToTaskTab)
		{
			lastOpenTab = (int)IAPPanel.TABS.TASKS;
		}
		else if (goToMissionsTab)
		{
			lastOpenTab = (int)IAPPanel.TABS.MISSIONS;
		}
		goToTaskTab = goToMissionsTab = false;

		bool onTasks = lastOpenTab == (int)IAPPanel.TABS.TASKS;
		m_DailyTaskPanel.gameObject.SetActive(onTasks);
		m_MissionsPanel.SetActive(!onTasks);
		if (onTasks)
		{
			m_DailyTaskPanel.UpdateTabs();
			m_DailyTaskPanel.UpdateLetters();
		}
	}
}
