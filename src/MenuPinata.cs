using System;
using UnityEngine;

public class MenuPinata : MonoBehaviour
{
	/// <summary>
	/// The regular pinata cracks three hours after it was started; one never started is not ready.
	/// </summary>
	public bool canOpenRegularPinata
	{
		get
		{
			string start = SaveData.RegularPinataStart;
			return !string.IsNullOrEmpty(start) && DateTime.Now >= DateTime.Parse(start).AddHours(3);
		}
	}
}
