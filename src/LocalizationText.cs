/// <summary>
/// Looks a text up in TransManager, which holds the texts translated into the device language.
/// </summary>
public static class LocalizationText
{
	public static string GetLocalizeTextByKey(string key, string originText)
	{
		string text = TransManager.instance != null ? TransManager.instance.GetTranslation(key) : null;
		return text ?? originText;
	}
}
