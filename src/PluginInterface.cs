using System;
using UnityEngine;

/// <summary>
/// The game's door to the device and its services. The notification members do nothing here;
/// a platform that has notifications overrides them.
/// </summary>
public abstract class PluginInterface
{
	static PluginInterface nativeInstance;
	static AVHouseAdInterface houseAdInstance;
	static GoogleAnalytics googleAnalyticsInstance;
	static IronSource ironSourceInstance;

	public static string GetPackageName()
	{
		return Application.identifier;
	}

	public static PluginInterface NativeInstance
	{
		get
		{
			if (nativeInstance == null)
			{
				if (Application.platform == RuntimePlatform.Android)
				{
					nativeInstance = new PluginInterfaceAndroid();
				}
				else
				{
					nativeInstance = new PluginInterfaceIOS();
				}
			}
			return nativeInstance;
		}
	}

	public static AVHouseAdInterface HouseAdInstance
	{
		get { return houseAdInstance ?? (houseAdInstance = new AVHouseAdInterface()); }
	}

	public static GoogleAnalytics GoogleAnalyticsInstance
	{
		get { return googleAnalyticsInstance ?? (googleAnalyticsInstance = new GoogleAnalytics()); }
	}

	public static IronSource IronSourceInstance
	{
		get { return ironSourceInstance ?? (ironSourceInstance = new IronSource()); }
	}

	/// <summary>
	/// The id of the notification the game was opened from, negative when none.
	/// </summary>
	public virtual int FromNotification()
	{
		return -1;
	}

	public virtual void RequestNotificationPermission()
	{
	}

	public virtual void CancelNotifications()
	{
	}

	public virtual void SetNotification(int id, DateTime time, string title, string content)
	{
	}

	public virtual void SetNotificationRepeating(int id, DateTime time, int hoursRepeat, string title, string content)
	{
	}
}
