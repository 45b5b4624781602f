/*
 * Button handlers that forward to the CytarenSdk singleton: they show the bottom banner, close the
 * big native ad or the banner, and ask the main menu for an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddBanner : MonoBehaviour
{

    public void Banner()
    {
        CytarenSdk.Instance.ShowBannerBottom();
    }
    public void ShowBannerBottom()
    {
        CytarenSdk.Instance.ShowBannerBottom();
    }
    //屏幕弹出插屏广告Insert
    public void AddChapin()
    {
        Debug.Log("***********点击此按钮屏幕弹出插屏广告**********");
        // No interstitial is requested when the current SDK type is OPPO.
        if (CytarenSdk.Instance.CurrentSdkType != AdSdkType.OPPO)
            MenuMain2.ShowMenuInterstitial();
    }
    //关闭插屏广告
    public void AddBackOutChapin()
    {
        CytarenSdk.Instance.CloseBigNative();
    }

    //删除原生大广告
    public void DeleteYuanshengBigBanner()
    {
        Debug.Log("**************顶掉原生结算大广告+++下面小banner***************");
        // This handler and the upper variant show the same bottom banner and differ only in their
        // log text.
        CytarenSdk.Instance.ShowBannerBottom();

    }
    //顶掉原生结算大广告
    public void DeleteYuanshengBigBannerUp()
    {
        Debug.Log("**************顶掉原生结算大广告+++上面小banner***************");
        CytarenSdk.Instance.ShowBannerBottom();

    }
    public void CloseYuanshengBigBanner() {
        CytarenSdk.Instance.CloseBigNative();
    }

    public void XiaoBannerCloseYuanshengBigBanner() {

        CytarenSdk.Instance.CloseBanner();

    }
}
