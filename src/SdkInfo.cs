/*
 * Holds the chosen ad SDK and no-ads flag, converting them to and from a string dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SdkInfo
{
    public AdSdkType sdkType;
    public bool noAd;

    public SdkInfo() {
    }

    public SdkInfo(AdSdkType currentSdk, bool noAd)
    {
        this.sdkType = currentSdk;
        this.noAd = noAd;
    }

    public Dictionary<string,object> toDict()
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        // Both values are stored as strings, e.g. (ERSANSAN, true) becomes "ERSANSAN" and "True".
        dict.Add("sdkType", sdkType.ToString());
        dict.Add("noAd", noAd.ToString());
        return dict;
    }

    public static SdkInfo toSdkInfo(Dictionary<string, object> dict)
    {
        // A missing key, an unknown enum name or text that is not a boolean throws instead of
        // falling back.
        AdSdkType sdkType = (AdSdkType)Enum.Parse(typeof(AdSdkType), dict["sdkType"].ToString());
        bool noAd = bool.Parse(dict["noAd"].ToString());
        return new SdkInfo(sdkType, noAd);
    }
}
