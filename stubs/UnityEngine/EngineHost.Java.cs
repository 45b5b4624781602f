// The host side of the stand-in Java bridge: the calls made and the answers to give.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		public sealed record JavaCall(string Class, string Method, object[] Args);

		/// <summary>Every call through AndroidJavaClass / AndroidJavaObject, in order.</summary>
		public static readonly List<JavaCall> JavaCalls = new List<JavaCall>();
		static readonly Dictionary<string, object> javaReturns = new Dictionary<string, object>();

		/// <summary>What the Java side answers to calls of the method (or reads of the field) of that name.</summary>
		public static void SetJavaReturn(string method, object value)
		{
			javaReturns[method] = value;
		}

		internal static T JavaReturn<T>(string method)
		{
			return javaReturns.TryGetValue(method, out object value) && value is T answer ? answer : default;
		}

		internal static void ResetJava()
		{
			JavaCalls.Clear();
			javaReturns.Clear();
		}
	}
}
