/*
 * Serializable area with length and lean ranges, a colour, and jump and duck flags.
 */
using UnityEngine;

[System.Serializable]
public class CellCollisionArea
{
	public float LengthStart;
	public float LengthEnd;

	public float LeanStart;
	public float LeanEnd;
	
	public Color color;

	public bool Jumpable;
	public bool Duckable;
}
