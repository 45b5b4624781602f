/*
 * Holds white at quarter opacity, with alpha 0.25.
 */
using UnityEngine;

public static class Colors
{
	public static readonly Color transparent_QUARTER = new Color(1f, 1f, 1f, 0.25f);
}
