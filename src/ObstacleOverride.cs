/*
 * Holds an obstacle's hit sound, idle sound and animation choices, each beside an inspector-set
 * default, and each hidden current value can be reset to its default on its own.
 */
using UnityEngine;

public class ObstacleOverride : MonoBehaviour
{
    [HideInInspector]
    public AGObstacleDefinition.HitSound hitSoundToPlay;
    public AGObstacleDefinition.HitSound DefaultHitSoundToPlay;

    [HideInInspector]
    public AGObstacleDefinition.IdleSound idleSoundToPlay;
    public AGObstacleDefinition.IdleSound DefaultIdleSoundToPlay;

    [HideInInspector]
    public AGObstacleDefinition.AnimationType animationToPlay = AGObstacleDefinition.AnimationType.DEFAULT;
    public AGObstacleDefinition.AnimationType DefaultAnimationToPlay = AGObstacleDefinition.AnimationType.DEFAULT;

 

    /// <summary>
    /// Each reset copies only its own default, leaving the other two choices as they are.
    /// </summary>
    public void ResetAnimationToDefault()
    {
        animationToPlay = DefaultAnimationToPlay;
    }

    public void ResetHitSoundToDefault()
    {
        hitSoundToPlay = DefaultHitSoundToPlay;
    }

    public void ResetIdleSoundToDefault()
    {
        idleSoundToPlay = DefaultIdleSoundToPlay;
    }
}
