/*
 * Maps level numbers to badge icon objects set in the inspector, and exposes the component through
 * a static instance assigned in Awake. The lookup is built in Start, so GetBadgeAtLevel returns
 * MoreComingSoon both before Start has run and for any level that no badge lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class MissionBadges : MonoBehaviour
{
    private static MissionBadges _Instance;
    public static MissionBadges Instance
    {
        get
        {
            return _Instance;
        }
    }

    public GameObject MoreComingSoon;

    [System.Serializable]
    public class Badge
    {
        public int[] LevelsShownAt;
        public GameObject BadgeIcon;
    }
    public Badge[] AllBadges;

    private Dictionary<int, GameObject> BadgeToLevel;

    private void Awake()
    {
        _Instance = this;
    }

    void Start()
    {
        BadgeToLevel = new Dictionary<int, GameObject>();
        for (int i = 0; i < AllBadges.Length; i++)
        {
            for (int j = 0; j < AllBadges[i].LevelsShownAt.Length; j++)
            {
                // Add throws if a level appears twice, even across different badges.
                BadgeToLevel.Add(AllBadges[i].LevelsShownAt[j], AllBadges[i].BadgeIcon);
            }
        }
    }

    public GameObject GetBadgeAtLevel(int level)
    {
        if (BadgeToLevel != null && BadgeToLevel.ContainsKey(level))
        {
            return BadgeToLevel[level];
        }
        else
        {
            return MoreComingSoon;
        }
    }
}
