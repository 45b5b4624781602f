using System.Linq;
using UnityEngine;

/// <summary>
/// The missions the player is set three at a time, one set a rank, with what is done kept in the
/// save.
/// </summary>
public class Mission
{
	// Twenty ranks of three, as many as Mission Master's top tier counts.
	public static readonly Mission[] MissionList = Enumerable.Range(0, 60).Select(id => new Mission(id)).ToArray();

	public static int CurrentRank
	{
		get { return PlayerPrefs.GetInt("CurrentRank", 1); }
		set { PlayerPrefs.SetInt("CurrentRank", value); }
	}

	private readonly int m_Id;

	private Mission(int id)
	{
		m_Id = id;
	}

	public bool IsComplete
	{
		get { return PlayerPrefs.GetInt("Mission" + m_Id + "Complete") != 0; }
		set { PlayerPrefs.SetInt("Mission" + m_Id + "Complete", value ? 1 : 0); }
	}
}
