// Stands in for the house-ad network's client: it holds the ads its feed gave (the host side fills Ads) and opens an ad's link through the engine.
using System.Collections.Generic;
using UnityEngine;

public class AVHouseAdInterface
{
	public readonly List<AVHouseAd> Ads = new List<AVHouseAd>();

	public static void OpenHouseAdUrl(string url, string slot)
	{
		Application.OpenURL(url);
	}

	public AVHouseAd GetAdFromSlot(string slot)
	{
		return Ads.Find(ad => ad.active && ad.slotId == slot);
	}

	public int houseAdTypeCountActive(string slot)
	{
		return Ads.FindAll(ad => ad.active && ad.slotId == slot).Count;
	}
}
