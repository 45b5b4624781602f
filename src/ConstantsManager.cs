/*
 * Game-wide enums for menus, player and power-up states, missions, awards, obstacles, rewards and
 * pickups, plus ResourcePaths, a set of constant resource paths for environment tiles. Enums
 * without explicit values number their members from 0 in declaration order, so reordering or
 * inserting a member changes the integer value of every member after it.
 */
using UnityEngine;

public enum GameState
{
	/// <summary>
	/// MainMenu is pinned at 0 and the rest follow in order, so Playing is 6 and Death is 8.
	/// </summary>
	MainMenu = 0,
	MenuStatistics,
	MenuOptions,
	MenuStore,
	MenuCharacterSelect,
	MenuMoreCoins,
	Playing,
	Pause,
	Death
}

public enum PlayerDeathReason 
{
	/// <summary>
	/// Obstacle is 0 and QuitToMainMenu is 1.
	/// </summary>
	Obstacle = 0,
	QuitToMainMenu
}

public enum PlayerState
{
	/// <summary>
	/// Dead is 0, so a default-initialised PlayerState reads as Dead rather than Running.
	/// </summary>
	Dead = 0,
	Running,
	DeathRocket,
	SuperBoost
}

public enum PowerUpType
{
	/// <summary>
	/// Values run from Invincibility at 0 to Pinata at 12; Random is 6.
	/// </summary>
	Invincibility = 0,
	Sprint,
	CoinMultiplier,
	Magnet,
	ScoreMultiplier,
	DailyTaskLetter,
	Random,
	MonthlyCollectable,
	MysteryBox,
	MegaMysteryBox,
	DoubleJump,
	TreasureHuntToken,
	Pinata
}

public enum IdleAnimToPlay
{
	/// <summary>
	/// Values run from VERY_UNHAPPY at 0 to EATING at 5, in rising order of mood before the
	/// activity states.
	/// </summary>
	VERY_UNHAPPY = 0,
	UNHAPPY,
	CONTENT,
	HAPPY,
	PLAYING,
	EATING
}

public enum PetHapLog
{
	CURRENT_HAPPINESS = 0,
	INCREASE_HAPPINESS
}
				
/// <summary>
/// No explicit values, so BARRICADE is 0 and the last ramp variant, RAMP_PINK_SMALL_UP, is 32.
/// </summary>
public enum AGObstacleType
{
	BARRICADE,
	BENCH,
	FLYING_BIRDS,
	HYDRANT,
	POND,
	POST_BOX,
	TELEPHONE_LINE,
	TRASH_CAN,
	TREE,
	TREE_BRANCH,
	TREE_BRANCH_FLIPPED,
	WOODEN_LOG,
	BUNTING,
	BIRD_NEST,
	RAMP,
	TUNNEL,
	HOOP,
	SIGN_DUCK,
	SLIDE,
	RAMP_BLUE_LONG,
	RAMP_BLUE_LONG_DOWN,
	RAMP_BLUE_LONG_PLATFORM,
	RAMP_BLUE_LONG_UP,
	RAMP_BLUE_SMALL,
	RAMP_BLUE_SMALL_DOWN,
	RAMP_BLUE_SMALL_UP,
	RAMP_PINK_LONG,
	RAMP_PINK_LONG_DOWN,
	RAMP_PINK_LONG_PLATFORM,
	RAMP_PINK_LONG_UP,
	RAMP_PINK_SMALL,
	RAMP_PINK_SMALL_DOWN,
	RAMP_PINK_SMALL_UP
}

public enum AGCellType
{
	STRAIGHT,
	BALCONY,
	DECLINE,
	OFFICE_START,
	OFFICE_INNER,
	OFFICE_END
}

public enum GiftBoxItem
{
	/// <summary>
	/// NONE comes first, so a default GiftBoxItem is NONE.
	/// </summary>
	NONE,
	CARROT,
	FISH,
	BONE,
	COINS,
	FOOD,
	TOY,
	SHIELD,
    SUPERFOOD,
    SUPERTOY,
    GEM,
    BOOST
}

public enum PinataType
{
	FreePinata,
	RegularPinata,
	PremiumPinata
}

public enum LastOpenTab{
	DAILY_TASK,
	MISSIONS,
	TREASUREHUNT,
	AWARDS
}

public enum MissionType
{
	/// <summary>
	/// CollectCoins is 0 and the list ends with NoMoreMissions at 38; any code converting these to
	/// int sees shifted numbers if a member is inserted before the end.
	/// </summary>
	CollectCoins = 0,
	RunDistance,
	GainPoints,
	GainPointsWithMultiplier,
	Jumps,
	PlayGame,
	PickupWithMagnet,
	PickupWithCoinMultiplier,
	DistanceWithoutPowerup,
	DistanceWithoutCoins,
	UseHelmet,
	PurchaseAndUseSuperBoost,
	PurchaseAnItem,
	GainRank,
	Revive,
	DoubleJump,
	PickUpPowerup,
	ChangeLanes,
	Slide,
	DailyTask,
	JumpSlide,
	SpendCoins,
	Crash,
	CollectLetters,
	UseSlides,
	RunAsKitten,
	PickUpMagnet,
	CollectMysteryBoxes,
	PickupDoubleScore,
	PickupDoubleJump,
	BuyGiftBox,
	DieBefore100,
	GiftBoxCoins,
	JumpsRabbit,
	MultPowerUps,
	MagnetCoins,
	BeatFriendsScore,
	ShareOnFacebook,
	NoMoreMissions
}

				
public enum HouseCell
{
	house1,
	house2,
	house3,
	house4,
	construction
}
				
public enum RewardType
{
	Resurrection,
	Coins,
	Gems,
	FreeGiftBox,
	MegaGiftBox,
	GiftBox,
	DailyWordSaveStreak,
	DeathScreenDoubleUp,
	FreePinata,
	RegularPinataSkipWait,
	PrizeWheel
}

public enum CoinDestroyReason
{
	/// <summary>
	/// DEFAULT is 0, so an unset reason reads as DEFAULT.
	/// </summary>
	DEFAULT = 0,
	RECYCLING_TILE,
	PLAYER_PICKUP,
	DELETE_ALL
}			

public delegate void EventAdData ();
/// <summary>
/// Receives the slot id string of the ad image event.
/// </summary>
public delegate void EventAdImage (string slotId);

public enum Awards
{
	RegularRunner,
	CoinCollector,
	LongDistance,
	GiftBoxBonanza,
	TreasureHunter,
	HeadstartHero,
	OneLaneWonder,
	DontJump,
	PetFriends,
	PowerupParadise,
	Accuracy,
	Upgrader,
	WinningWithWords,
	IndestrucoPet,
	MissionMaster,
	MagnetMad,
	CoinBoostBounty,
	MegaMagicMysteries,
	TrophyCollector
}

/// <summary>
/// Paths are string constants, so callers read them without creating any instance.
/// </summary>
public static class ResourcePaths
{
	public static class EnvPrefabs
	{
		public const string Pet_City1_Straight1 = "Env/PetCity1/Pet_City_Var1_Tile_Straight";
		public const string Pet_City1_Crossroad1 = "Env/PetCity1/Pet_City_Var1_Tile_Crossroad";
		public const string Pet_City1_TransitionCity2 = "Env/PetCity1/Pet_City_Var1_Tile_to_City2";
		public const string Pet_City1_TransitionPark1 = "Env/PetCity1/Pet_City_Var1_Tile_to_Park1";
		public const string Pet_City1_TransitionPark2 = "Env/PetCity1/Pet_City_Var1_Tile_to_Park2";
		public const string Pet_City2_Straight1 = "Env/PetCity2/Pet_City_Var2_Tile_Straight";
		public const string Pet_City2_Crossroad1 = "Env/PetCity2/Pet_City_Var2_Tile_Crossroad";
		public const string Pet_City2_TransitionCity1 = "Env/PetCity2/Pet_City_Var2_Tile_to_City1";
		public const string Pet_City2_TransitionPark1 = "Env/PetCity2/Pet_City_Var2_Tile_to_Park1";
		public const string Pet_City2_TransitionPark2 = "Env/PetCity2/Pet_City_Var2_Tile_to_Park2";
		/// <summary>
		/// This start tile lives under Env/Start rather than the PetPark1 folder used by the other
		/// Park1 paths.
		/// </summary>
		public const string Pet_Park1_StartTile = "Env/Start/Pet_StartTile2";
		public const string Pet_Park1_Straight1 = "Env/PetPark1/Pet_Park_Var1_Tile_Straight";
		public const string Pet_Park1_Crossroad1 = "Env/PetPark1/Pet_Park_Var1_Tile_Crossroad";
		public const string Pet_Park1_TransitionCity1 = "Env/PetPark1/Pet_Park_Var1_Tile_to_City1";
		public const string Pet_Park1_TransitionCity2 = "Env/PetPark1/Pet_Park_Var1_Tile_to_City2";
		public const string Pet_Park1_TransitionPark2 = "Env/PetPark1/Pet_Park_Var1_Tile_to_Park2";
		public const string Pet_Park2_Straight1 = "Env/PetPark2/Pet_Park_Var2_Tile_Straight";
		public const string Pet_Park2_Crossroad1 = "Env/PetPark2/Pet_Park_Var2_Tile_Crossroad";
		public const string Pet_Park2_TransitionCity1 = "Env/PetPark2/Pet_Park_Var2_Tile_City1";
		public const string Pet_Park2_TransitionCity2 = "Env/PetPark2/Pet_Park_Var2_Tile_City2";
		public const string Pet_Park2_TransitionPark1 = "Env/PetPark2/Pet_Park_Var2_Tile_Park1";
		/// <summary>
		/// Shares the Env/Start folder with Pet_Park1_StartTile but names a different asset.
		/// </summary>
		public const string New_York_StartTile = "Env/Start/Pet_StartTile";
	}
}
