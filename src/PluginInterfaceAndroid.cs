/*
 * Lets the game reach native Android code for notifications. Each public override forwards to a
 * static method of one Java class, passing only primitives and strings. Scheduling calls first
 * turn the C# time into Java's epoch milliseconds. The private helpers wrap the engine's Java
 * bridge, and each call builds a fresh proxy.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// Android implementation of PluginInterface; native calls go to the Java classes through the
/// engine's Java bridge.
/// </summary>
public class PluginInterfaceAndroid : PluginInterface
{
	/// <summary>
	/// The full Java class name, made from the package constant plus the class name, that every
	/// override here calls into.
	/// </summary>
	const string NotificationClass = AVAppConstants.AndroidPackageName + ".Notifications";

	public PluginInterfaceAndroid()
	{
	}

	public override int FromNotification()
	{
		// Gets the int returned by the static Java method, so the result's meaning is set on the
		// Java side.
		return CallStaticNativeCode<int>(NotificationClass, "FromNotification");
	}

	public override void RequestNotificationPermission()
	{
		CallStaticNativeCode(NotificationClass, "RequestNotificationPermission");
	}

	public override void CancelNotifications()
	{
		CallStaticNativeCode(NotificationClass, "CancelNotifications");
	}

	public override void SetNotification(int id, DateTime time, string title, string content)
	{
		CallStaticNativeCode(NotificationClass, "SetNotification", id, JavaTime(time), title, content);
	}

	public override void SetNotificationRepeating(int id, DateTime time, int hoursRepeat, string title, string content)
	{
		CallStaticNativeCode(NotificationClass, "SetNotificationRepeating", id, JavaTime(time), hoursRepeat, title, content);
	}

	/// <summary>
	/// Java takes a time as milliseconds since 1970 UTC.
	/// </summary>
	static long JavaTime(DateTime time)
	{
		// A Utc DateTime keeps offset zero, while a Local or Unspecified one is read as device
		// local time before conversion. So an Unspecified 12:00 on a device at UTC+2 is scheduled
		// for 10:00 UTC.
		return new DateTimeOffset(time).ToUnixTimeMilliseconds();
	}

	private void CallNativeCode(string javaClass, string functionName, params object[] args)
	{
		// Builds a new Java instance with its no-argument constructor on every call, so no
		// Java-side state carries over between calls.
		new AndroidJavaObject(javaClass).Call(functionName, args);
	}

	private T CallNativeCode<T>(string javaClass, string functionName, params object[] args)
	{
		return new AndroidJavaObject(javaClass).Call<T>(functionName, args);
	}

	private void CallStaticNativeCode (string javaClass, string functionName, params object[] args)
	{
		// Static call with no return value; the args array is passed as the Java method's
		// parameter list, in order.
		new AndroidJavaClass(javaClass).CallStatic(functionName, args);
	}

	/// <summary>
	/// Overload for calls with no arguments, forwarding an empty array.
	/// </summary>
	private T CallStaticNativeCode<T>(string javaClass, string functionName)
	{
		// The three-argument call matches only the params overload below, so this does not
		// recurse.
		return CallStaticNativeCode<T>(javaClass, functionName, new object[0]);
	}

	private T CallStaticNativeCode<T>(string javaClass, string functionName, params object[] args)
	{
		return new AndroidJavaClass(javaClass).CallStatic<T>(functionName, args);
	}
}
