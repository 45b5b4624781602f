using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// Android implementation of PluginInterface; every native call here returns default(T) or does
/// nothing.
/// </summary>
public class PluginInterfaceAndroid : PluginInterface
{
	public PluginInterfaceAndroid()
	{
	}

	private void CallNativeCode(string javaClass, string functionName, params object[] args)
	{
	}

	private T CallNativeCode<T>(string javaClass, string functionName, params object[] args)
	{
		return default(T);
	}

	private void CallStaticNativeCode (string javaClass, string functionName, params object[] args)
	{
		if (args.Length > 0) {
		}
	}

	/// <summary>
	/// Overload for calls with no arguments, forwarding an empty array so args.Length is always
	/// readable.
	/// </summary>
	private T CallStaticNativeCode<T>(string javaClass, string functionName)
	{
		return CallStaticNativeCode<T>(javaClass, functionName, new object[0]);
	}

	private T CallStaticNativeCode<T>(string javaClass, string functionName, params object[] args)
	{
		if (args.Length > 0) {
		}
		T result;
		result = default(T);
		return result;
	}
}
