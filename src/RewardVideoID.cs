/*
 * Identifiers for rewarded-video placements, including gift boxes, pinatas and a prize wheel.
 */
using UnityEngine;

public enum RewardVideoID {
    rewardedVideo,
    rewardedVideoZone,
    video,
    freegiftbox,
    megagiftbox,
    doublerewards,
    dailyword,
    deathScreenDoubleUp,
    freePinata,
    pinataWaitTimeSkip,
    prizewheel,
}
