/*
 * Serializable record of one house-ad slot, holding its link, its image and its display settings.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Xml.Serialization;

[System.Serializable]
public class AVHouseAd
{
	public string slotId;
	public string adURL;
	public bool HD;
	public string imageURL;
	public bool active;
	public bool defaultAd;
	public int updateTime;
	public float x;
	public float y;
	public Texture2D image;

	/// <summary>
	/// Hands the link and the slot id to AVHouseAdInterface.
	/// </summary>
	public void AdvertPressed()
	{
		AVHouseAdInterface.OpenHouseAdUrl(adURL, slotId);
	}


}
