using UnityEngine;

public class IAPPanel : MonoBehaviour
{
	/// <summary>The tabs of the missions, treasure-hunt and awards menus, numbered as LastOpenTab.</summary>
	public enum TABS
	{
		TASKS,
		MISSIONS,
		TREASURE,
		AWARDS
	}
}
