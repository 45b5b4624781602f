using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the open menus as a stack with the main menu at the bottom. Displaying a menu pushes and
/// shows it over the ones below; popping or clearing hides each menu taken off.
/// </summary>
public class NMenuManager : MonoBehaviour
{
	public static NMenuManager Manager;

	public MenuMissions m_MenuMissions;
	public MenuAwards m_MenuAwards;
	[SerializeField] IMenu m_MenuMain;
	[SerializeField] MenuTreasureHunt m_MenuTreasureHunt;
	[SerializeField] IMenu m_MenuPurchase;

	readonly Stack<IMenu> m_Menus = new Stack<IMenu>();

	void Awake()
	{
		Manager = this;
		m_Menus.Push(m_MenuMain);
	}

	public void PopMenu()
	{
		if (m_Menus.Count > 1)
		{
			m_Menus.Pop().gameObject.SetActive(false);
		}
	}

	public void ClearToMainMenu()
	{
		while (m_Menus.Count > 1)
		{
			PopMenu();
		}
	}

	public void DisplayMissionsMenu()
	{
		Display(m_MenuMissions);
	}

	public void DisplayTreasureHuntMenu()
	{
		Display(m_MenuTreasureHunt);
	}

	public void DisplayAwardsMenu()
	{
		Display(m_MenuAwards);
	}

	/// <summary>Opens the shop over the current menu; source names that menu for the analytics.</summary>
	public void DisplayPurchaseMenu(string source)
	{
		PluginInterface.GoogleAnalyticsInstance.LogEvent("Purchase Menu", "Open", source, 0);
		Display(m_MenuPurchase);
	}

	void Display(IMenu menu)
	{
		m_Menus.Push(menu);
		menu.Show();
	}
}
