/*
 * Shows a menu interstitial. Off Android it only logs through CytarenSdk.SimAdsStatus. On Android
 * the wrapper matching CytarenSdk.Instance.CurrentSdkType shows it, and any other type does
 * nothing.
 */
using UnityEngine;

public class MenuMain2 : MonoBehaviour
{
    public static void ShowMenuInterstitial()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            CytarenSdk.SimAdsStatus("Interstitial", true);
            return;
        }
        switch (CytarenSdk.Instance.CurrentSdkType)
        {
            case AdSdkType.MOMOYU:
                Momoyu.ShowInterstitial();
                break;
            case AdSdkType.ERSANSAN:
                Ersansan.ShowInterstitial();
                break;
            case AdSdkType.MGC:
                MengGongChang.ShowInterstitial();
                break;
        }
    }
}
