using UnityEngine;

public static class AVUtility
{
	/// <summary>Slides the object's local position to position over time seconds, easing in and out.</summary>
	public static void TweenPositionEaseInOut(GameObject target, float time, Vector3 position)
	{
		iTween.MoveTo(target, iTween.Hash("position", position, "time", time, "islocal", true, "easeType", "easeInOutExpo"));
	}
}
