/// <summary>
/// Enums for segment spawn locations and for notification icon images.
/// </summary>
public enum SegmentSpawnLoc {
    Anywhere,
	City,
	City2,
	Park,
	Park2,
	FromCity,
	FromCity2,
	FromPark,
	FromPark2,
	Tutorial
}

public enum notificationImage {
    star,
    coin,
    ladybird,
    giftBox,
    pinata
};
