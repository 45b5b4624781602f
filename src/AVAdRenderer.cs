/*
 * Shows a house ad on a UI button for one named slot. Each enable picks the slot's ad, or else its
 * "FallBack" slot, and puts the ad's image in a child RawImage. A click logs an analytics event
 * and opens the ad.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class AVAdRenderer : MonoBehaviour
{
	public string defaultLocationAndroid;
	public string defaultLocationAmazon;
	public string defaultLocationWP8;
	public string defaultLocationW8;
	public string defaultLocationWeb;
	public string defaultLocationIos;

	public string slotName;
	public Texture Default;
	private AVHouseAd advert;

	// Use this for initialization
	void Start()
	{
		Button button = this.GetComponent<Button>();

		button.onClick.AddListener(Click);

	}

	void OnEnable()
	{
		string packageName = PluginInterface.GetPackageName();
		// This local shadows the field, so the field changes only through SetAdvert or the null
		// reset below.
		AVHouseAd advert = PluginInterface.HouseAdInstance.GetAdFromSlot(slotName);



		// An ad whose adURL equals the running app's package name is treated like no ad.
		if (advert == null || advert.adURL.Equals(packageName))
		{
			advert = PluginInterface.HouseAdInstance.GetAdFromSlot(slotName + "FallBack");
		}

		if (advert == null || advert.adURL.Equals(packageName))
		{
			this.advert = null;
		}
		else
		{
			SetAdvert(advert);
		}
	}

	internal void SetAdvert(AVHouseAd advert)
	{
		this.advert = advert;

		if (advert != null && advert.image != null)
		{
			this.GetComponentInChildren<RawImage>().texture = advert.image;
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void Click()
	{
		Debug.Log("Advert clicked");
		if (advert != null)
		{
			PluginInterface.GoogleAnalyticsInstance.LogEvent("HouseAd", "Clicked", advert.slotId, 0);
			advert.AdvertPressed();
		}
	}
}
