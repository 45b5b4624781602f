/// <summary>
/// Enums describing grid cells: direction, cell kind, sub-theme and theme.
/// </summary>
public enum enCellDir {
    North,
    East,
    West,
    South,
    /// <summary>
    /// NorthSouth and EastWest each name a pair of opposite directions.
    /// </summary>
    NorthSouth,
    EastWest,
    None
};

public enum enCellType {
    StartTile,
    Run,
    CrossRoad,
    AreaTransition,
    CoinBurst
};

public enum enCellSubTheme {
    None,
    City1,
    Park1,
    City2,
    Park2,
    Tutorial
}

public enum enCellTheme {
    Midtown1
}
