/// <summary>
/// Static display strings for video advert prompts and their no-content or error messages.
/// </summary>
public class InterstitialsTextValues
{
    public static string VideoAdvert = "Video Advert";
    public static string NoContentAvailable = "No Content Available";
    public static string AnErrorHasOccurred = "An Error Has Occurred";
}
