/// <summary>
/// The theme and sub-theme the run is on now; BMXEnvironmentHelper chooses tiles by them.
/// </summary>
public static class TempData
{
	public static enCellTheme CurrentTheme;
	public static enCellSubTheme CurrentSubTheme;
}
