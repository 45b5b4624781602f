/// <summary>
/// Categories of rewards that a rewarded video can grant.
/// </summary>
public enum RewardedVideoType {
    StandardGiftBox,
    MegaGiftBox,
    FreeCoins,
    FreeGems,
    Resurrection,
	FreeGiftBox,
    DailyWordSaveStreak,
	DoubleScore,
	FreePinata,
	RegPinataSkip,
    PrizeWheel,
};
