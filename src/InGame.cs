/*
 * Marks AVMsgBox as in-game while this object is enabled and clears the flag on disable. Enabling
 * it also asks the SDK to load the normal big native ad.
 */
using UnityEngine;

public class InGame : MonoBehaviour
{
    private void OnEnable()
    {
        Debug.Log("<color=yellow>LoadAd</color>");
        CytarenSdk.Instance.LoadBigNativeNormal();
        AVMsgBox.IsInGame = true;
    }

    private void OnDisable()
    {
        AVMsgBox.IsInGame = false;
    }
}
