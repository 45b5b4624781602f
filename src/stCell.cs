using UnityEngine;

/// <summary>
/// One tile of the track: the way it runs and the world position of its centre.
/// </summary>
public struct stCell
{
	public enCellDir CellDirection;
	public Vector3 CellPosition;
}
