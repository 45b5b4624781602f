/*
 * Holds the app's build settings: its referral name and, for each store or platform, the keys and
 * links used for ads, analytics, house ads and the Google Play purchase key.
 */
using UnityEngine;

public class AVAppConstants
{
    //	Application key, what title it is then appended with various OS's
    public const string FacebookAppID = "YOUR_FACEBOOK_APP_ID";
    public const string appReferralName = "Pet Run";

    //	Config for the Apple IOS build
    public static int PreferredPicSize = 64;
    /// <summary>
    /// Declared static rather than const, so it is read at run time and can be reassigned, while
    /// code compiled against a const keeps the value it was built with.
    /// </summary>
    public static string BITLY_LINK = "http://ads.example/a/redirect/Pet_Run";
    public const string iOSAppId = "YOUR_IOS_APP_ID";
    public const string iOSAdMobKey = "YOUR_IOS_ADMOB_BANNER_ID";
    public const string iOSAdMobInterstitialKey = "YOUR_IOS_ADMOB_INTERSTITIAL_ID";
    public const string iOSHouseAdLink = "https://ads.example/a/ad/59.xml/true";
    public const string iOSGoogleAnalyticsId = "YOUR_IOS_GOOGLE_ANALYTICS_ID";
    public static string iOSHeyZapKey = "YOUR_IOS_HEYZAP_KEY";
    /// <summary>
    /// The array is static and mutable, so any caller can replace or edit the zone entries that all
    /// readers share.
    /// </summary>
    public static string[] iOSAdColonyZones = { "YOUR_IOS_ADCOLONY_ZONE_1", "YOUR_IOS_ADCOLONY_ZONE_2" };
    public const string iOSAdColonyAppKey = "YOUR_IOS_ADCOLONY_APP_KEY"; 


    //	Config for the Android Google Play build
    public const string AndroidPackageName = "com.torriro.petrun";
    /// <summary>
    /// Same identifier as AndroidPackageName, with slashes in place of dots.
    /// </summary>
    public const string AndroidPackageId = "com/torriro/petrun";
    public static string AndroidGooglePlayId = "YOUR_GOOGLE_PLAY_ID"; 
    public const string AndroidAdMobKey = "YOUR_ANDROID_ADMOB_BANNER_ID";
    public const string AndroidAdMobInterstitialKey = "YOUR_ANDROID_ADMOB_INTERSTITIAL_ID";
    /// <summary>
    /// The iOS and Android house-ad links end in an .xml path with a trailing segment, while the
    /// Amazon, Windows and web links end at the numeric ad path.
    /// </summary>
    public const string AndroidHouseAdLink = "http://ads.example/a/ad/58.xml/true";
    public const string AndroidGoogleAnalyticsId = "YOUR_ANDROID_GOOGLE_ANALYTICS_ID";
    public const string AndroidHeyZapAppKey = "YOUR_ANDROID_HEYZAP_KEY";
    public static string[] AndroidAdColonyZones = { "YOUR_ANDROID_ADCOLONY_ZONE_1", "YOUR_ANDROID_ADCOLONY_ZONE_2" };
    public const string AndroidAdColonyAppKey = "YOUR_ANDROID_ADCOLONY_APP_KEY";


    //	Config for Amazon Appstore build
    public const string AmazonAdMobKey = "YOUR_AMAZON_ADMOB_BANNER_ID";
    public const string AmazonAdMobInterstitialKey = "YOUR_AMAZON_ADMOB_INTERSTITIAL_ID";
    public const string AmazonHouseAdLink = "http://ads.example/a/ad/22";
    public const string AmazonGoogleAnalyticsId = "YOUR_AMAZON_GOOGLE_ANALYTICS_ID";

    //	Config for Windows 8
    public const string WindowsHouseAdLink = "http://ads.example/a/ad/23";

    //	Config for Windows Phone 8
    public const string WP8HouseAdLink = "http://ads.example/a/ad/24";

    //	Config for Web 
    public const string WebAdLink = "http://ads.example/a/ad/31";

	//  Amazon build flag
	public const bool CompileForAmazonAppStore = false;

	/// <summary>
	/// Returned by function GetGoogleIAPPublicKey
	/// </summary>
	public const string AndroidIapEncodedKey = "YOUR_GOOGLE_PLAY_IAP_PUBLIC_KEY";
}
