/*
 * Picks environment tile prefabs for the current level from the static BMXEnvironmentSet, using
 * TempData.CurrentTheme and TempData.CurrentSubTheme. Every method handles only the Midtown1 theme
 * and returns null for any other theme. Within Midtown1, the sub-theme decides which set supplies
 * the straight, crossroad, transition or start tile. Results are read through each asset's
 * ObjectData, so the assets must be loaded first; otherwise the getter logs an error and returns
 * null.
 */
using UnityEngine;

public class BMXEnvironmentHelper
{
	/// <summary>
	/// Random.Range with int arguments excludes its upper bound, so a set with 3 straight tiles
	/// yields index 0, 1 or 2; each tile array therefore has to hold at least one entry.
	/// </summary>
	public static GameObject GetRandomStraightTile(stCell cell, bool nextIsStraight)
	{
		if (TempData.CurrentTheme == enCellTheme.Midtown1)
		{
            if (TempData.CurrentSubTheme == enCellSubTheme.Park1)
            {
                return BMXEnvironmentSet.Park1.StraightTiles[Random.Range(0, BMXEnvironmentSet.Park1.StraightTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Park2)
            {
                return BMXEnvironmentSet.Park2.StraightTiles[Random.Range(0, BMXEnvironmentSet.Park2.StraightTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.City2)
            {
                return BMXEnvironmentSet.City2.StraightTiles[Random.Range(0, BMXEnvironmentSet.City2.StraightTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Tutorial)
            {
                return BMXEnvironmentSet.Tutorial.StraightTiles[Random.Range(0, BMXEnvironmentSet.Tutorial.StraightTiles.Length)].ObjectData;
            }
            else
            {
                // Any sub-theme not matched above, City1 and None included, draws from the City1
                // set.
                return BMXEnvironmentSet.City1.StraightTiles[Random.Range(0, BMXEnvironmentSet.City1.StraightTiles.Length)].ObjectData;
            }
		}

		return null;
	}

	/// <summary>
	/// Uses the same sub-theme dispatch as GetRandomStraightTile, but draws from each set's
	/// crossroad tiles instead.
	/// </summary>
	public static GameObject GetRandomCrossroadTile(stCell cell, bool nextIsStraight)
	{
		if (TempData.CurrentTheme == enCellTheme.Midtown1)
		{
            if (TempData.CurrentSubTheme == enCellSubTheme.Park1)
            {
                return BMXEnvironmentSet.Park1.CrossroadTiles[Random.Range(0, BMXEnvironmentSet.Park1.CrossroadTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Park2)
            {
                return BMXEnvironmentSet.Park2.CrossroadTiles[Random.Range(0, BMXEnvironmentSet.Park2.CrossroadTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.City2)
            {
                return BMXEnvironmentSet.City2.CrossroadTiles[Random.Range(0, BMXEnvironmentSet.City2.CrossroadTiles.Length)].ObjectData;
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Tutorial)
            {
                return BMXEnvironmentSet.Tutorial.CrossroadTiles[Random.Range(0, BMXEnvironmentSet.Tutorial.CrossroadTiles.Length)].ObjectData;
            }
            else
            {
                return BMXEnvironmentSet.City1.CrossroadTiles[Random.Range(0, BMXEnvironmentSet.City1.CrossroadTiles.Length)].ObjectData;
            }
		}

		return null;
	}

	/// <summary>
	/// Returns the prefab joining the current sub-theme to newTheme, taken from the current set's
	/// Transition fields; TempData.CurrentSubTheme is only read here and is not updated.
	/// </summary>
	public static GameObject GetTransition(stCell cell, enCellSubTheme newTheme)
	{
		if (TempData.CurrentTheme == enCellTheme.Midtown1)
		{
            if (TempData.CurrentSubTheme == enCellSubTheme.Park1)
            {
                // Each branch offers the three targets other than its own sub-theme, except
                // Tutorial, which offers Park1, City2 and Park2 but no City1.
                if (newTheme == enCellSubTheme.City1)
                {
                    return BMXEnvironmentSet.Park1.TransitionCity1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City2)
                {
                    return BMXEnvironmentSet.Park1.TransitionCity2.ObjectData;
                }
                else if (newTheme == enCellSubTheme.Park2)
                {
                    return BMXEnvironmentSet.Park1.TransitionPark2.ObjectData;
                }
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Tutorial)
            {
                // A request from Tutorial to City1 therefore matches none of these checks and ends
                // up returning null.
                if (newTheme == enCellSubTheme.Park1)
                {
                    return BMXEnvironmentSet.Tutorial.TransitionPark1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City2)
                {
                    return BMXEnvironmentSet.Tutorial.TransitionCity2.ObjectData;
                }
                else if (newTheme == enCellSubTheme.Park2)
                {
                    return BMXEnvironmentSet.Tutorial.TransitionPark2.ObjectData;
                }
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.City1 || TempData.CurrentSubTheme == enCellSubTheme.None)
            {
                // None is treated the same as City1, which matches the default branch of the
                // random tile pickers.
                if (newTheme == enCellSubTheme.Park1)
                {
                    return BMXEnvironmentSet.City1.TransitionPark1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City2)
                {
                    return BMXEnvironmentSet.City1.TransitionCity2.ObjectData;
                }
                else if (newTheme == enCellSubTheme.Park2)
                {
                    return BMXEnvironmentSet.City1.TransitionPark2.ObjectData;
                }
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.Park2)
            {
                if (newTheme == enCellSubTheme.Park1)
                {
                    return BMXEnvironmentSet.Park2.TransitionPark1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City2)
                {
                    return BMXEnvironmentSet.Park2.TransitionCity2.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City1)
                {
                    return BMXEnvironmentSet.Park2.TransitionCity1.ObjectData;
                }
            }
            else if (TempData.CurrentSubTheme == enCellSubTheme.City2)
            {
                if (newTheme == enCellSubTheme.Park1)
                {
                    return BMXEnvironmentSet.City2.TransitionPark1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.City1)
                {
                    return BMXEnvironmentSet.City2.TransitionCity1.ObjectData;
                }
                else if (newTheme == enCellSubTheme.Park2)
                {
                    return BMXEnvironmentSet.City2.TransitionPark2.ObjectData;
                }
            }

		}

		// Reached for any unlisted pair, including a sub-theme moving to itself such as Park1 to
		// Park1, and for every theme other than Midtown1.
		return null;
	}

	/// <summary>
	/// Only Park1 has its own start tile; Park2, City2, Tutorial and None all use the City1 start
	/// tile.
	/// </summary>
	public static GameObject GetStartTile(stCell cell)
	{
		if (TempData.CurrentTheme == enCellTheme.Midtown1)
		{
            if (TempData.CurrentSubTheme == enCellSubTheme.Park1)
            {
                return BMXEnvironmentSet.Park1.StartTile.ObjectData;
            }
            else
            {
                return BMXEnvironmentSet.City1.StartTile.ObjectData;
            }
		}

		return null;
	}
}
