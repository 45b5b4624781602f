// Stands in for the Google Analytics service: it sends nothing and records each event and page view.
using System.Collections.Generic;

public class GoogleAnalytics
{
	public readonly List<string> Events = new List<string>();
	public readonly List<string> PageViews = new List<string>();

	public void LogEvent(string category, string action, string label, long value)
	{
		Events.Add(category + "/" + action + "/" + label + "/" + value);
	}

	public void LogPageView(string page)
	{
		PageViews.Add(page);
	}
}
