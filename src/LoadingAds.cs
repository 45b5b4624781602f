/*
 * Drives a loading-ad message panel. ShowLoading resets the text and shows or hides Content.
 * Failed shows the failure text and hides Content two seconds later through a coroutine on this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingAds : MonoBehaviour
{
    const string loadingText = "The AD is loading...";
    const string failText = "Ad loading failed";
    private static LoadingAds instance;

    public static LoadingAds Instance
    {
        get
        {
            // This is a lazy lookup. If no LoadingAds exists in the scene, FindObjectOfType
            // returns null and Instance stays null.
            if (instance == null)
            {
                instance = FindObjectOfType<LoadingAds>();
            }
            return instance;
        }
    }

    public GameObject Content;

    public Text contentText;

    public void ShowLoading(bool show)
    {
        contentText.text = loadingText;
        Content.SetActive(show);
    }

    public void Failed()
    {
        contentText.text = failText;
        // Deactivating this component's object stops the coroutine, and then Content is never
        // hidden.
        DoLater(() =>
        {
            Content.SetActive(false);
        }, 2f);
    }

    void DoLater(System.Action callback, float seconds)
    {
        StartCoroutine(DoLaterAction(callback, seconds));
    }

    IEnumerator DoLaterAction(System.Action callback, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        callback?.Invoke();
    }
}
