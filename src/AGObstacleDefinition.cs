/*
 * Plain data holder for one obstacle: node paths with a wrap mode, speeds, activation distances,
 * coin positions, and the chosen sounds and animation.
 */
using UnityEngine;

public class AGObstacleDefinition {
    public enum AnimationType {
        HIT_LARGE = 0,
        HIT_MOVING,
        HIT_DUCK,
        HIT_JUMP,
        DEFAULT,
        HIT_BANANA,
        SWIM
    }


    public enum HitSound {
        DEFAULT = 0,
        POND,
        BIRDS,
        WATER,
        STANDARD,
        METAL,
        WOOD

    }

    public enum IdleSound {
        DEFAULT = 0,
        BUS_STATIONARY,
        BUS_MOVING

    }

    public AGObstacleType Type;
    public Vector3[] PositionNodes;
    public Vector3[] RotationNodes;
    public WrapMode NodeWrapMode;
    
    public float MovementSpeed;
    public float RotationSpeed;

    public float MovementActivationDistance;
    public float RotationActivationDistance;

    public Vector3[] CoinLocations;

    /// <summary>
    /// Left unset, this and idleSoundToPlay read as DEFAULT, because an enum field starts at 0.
    /// </summary>
    public HitSound hitSoundToPlay;

    public IdleSound idleSoundToPlay;

    /// <summary>
    /// Needs this initializer: DEFAULT is 4 in this enum, so an unset field would read as
    /// HIT_LARGE.
    /// </summary>
    public AnimationType animationToPlay = AnimationType.DEFAULT;
}
