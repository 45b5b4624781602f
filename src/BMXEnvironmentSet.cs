using Paths = ResourcePaths.EnvPrefabs;

/// <summary>
/// The tiles of one sub-theme of Midtown1. A transition leads from this sub-theme to the one it is
/// named after; transitions and start tiles no caller asks for stay null.
/// </summary>
public class BMXEnvironmentSet
{
	public static BMXEnvironmentSet City1;
	public static BMXEnvironmentSet City2;
	public static BMXEnvironmentSet Park1;
	public static BMXEnvironmentSet Park2;
	public static BMXEnvironmentSet Tutorial;

	public BMXEnvironmentAssetData[] StraightTiles;
	public BMXEnvironmentAssetData[] CrossroadTiles;
	public BMXEnvironmentAssetData TransitionCity1;
	public BMXEnvironmentAssetData TransitionCity2;
	public BMXEnvironmentAssetData TransitionPark1;
	public BMXEnvironmentAssetData TransitionPark2;
	public BMXEnvironmentAssetData StartTile;

	private BMXEnvironmentSet(string straight, string crossroad)
	{
		StraightTiles = new[] { Asset(straight) };
		CrossroadTiles = new[] { Asset(crossroad) };
	}

	private static BMXEnvironmentAssetData Asset(string path)
	{
		return new BMXEnvironmentAssetData(enCellTheme.Midtown1, path);
	}

	/// <summary>
	/// Builds every set; each asset registers with BMXEnvironmentManager.Instance, which loads it.
	/// </summary>
	public static void Create()
	{
		City1 = new BMXEnvironmentSet(Paths.Pet_City1_Straight1, Paths.Pet_City1_Crossroad1)
		{
			TransitionCity2 = Asset(Paths.Pet_City1_TransitionCity2),
			TransitionPark1 = Asset(Paths.Pet_City1_TransitionPark1),
			TransitionPark2 = Asset(Paths.Pet_City1_TransitionPark2),
			StartTile = Asset(Paths.New_York_StartTile)
		};
		City2 = new BMXEnvironmentSet(Paths.Pet_City2_Straight1, Paths.Pet_City2_Crossroad1)
		{
			TransitionCity1 = Asset(Paths.Pet_City2_TransitionCity1),
			TransitionPark1 = Asset(Paths.Pet_City2_TransitionPark1),
			TransitionPark2 = Asset(Paths.Pet_City2_TransitionPark2)
		};
		Park1 = new BMXEnvironmentSet(Paths.Pet_Park1_Straight1, Paths.Pet_Park1_Crossroad1)
		{
			TransitionCity1 = Asset(Paths.Pet_Park1_TransitionCity1),
			TransitionCity2 = Asset(Paths.Pet_Park1_TransitionCity2),
			TransitionPark2 = Asset(Paths.Pet_Park1_TransitionPark2),
			StartTile = Asset(Paths.Pet_Park1_StartTile)
		};
		Park2 = new BMXEnvironmentSet(Paths.Pet_Park2_Straight1, Paths.Pet_Park2_Crossroad1)
		{
			TransitionCity1 = Asset(Paths.Pet_Park2_TransitionCity1),
			TransitionCity2 = Asset(Paths.Pet_Park2_TransitionCity2),
			TransitionPark1 = Asset(Paths.Pet_Park2_TransitionPark1)
		};
		// The tutorial runs on the City1 tiles.
		Tutorial = City1;
	}
}
