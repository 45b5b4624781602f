// Stands in for the Umeng analytics SDK: it sends nothing and records each call by name.
using System.Collections.Generic;

namespace Umeng
{
	public static class Analytics
	{
		public static readonly List<string> Calls = new List<string>();

		public static void onPause()
		{
			Calls.Add("onPause");
		}

		public static void onResume()
		{
			Calls.Add("onResume");
		}

		public static void onKillProcess()
		{
			Calls.Add("onKillProcess");
		}
	}
}
