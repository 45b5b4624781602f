/*
 * Shows a loading-ads panel that hides itself one second after a load result, with the message
 * switched to a failure text when the load failed. A single instance is created lazily from
 * CytarenSdk's prefab and kept across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingVideoAdsProcess : MonoBehaviour {
    
    public GameObject loading_result;

    public GameObject loading_ads;

    private static LoadingVideoAdsProcess _instance = null;
    public static LoadingVideoAdsProcess Instance {

        get {
            // The first access instantiates the prefab, so CytarenSdk.Instance.loadingAdPref must
            // be set by then.
            if (_instance == null) {
                _instance = Instantiate(CytarenSdk.Instance.loadingAdPref);
                DontDestroyOnLoad(_instance);
            }
            return _instance;
        }
    }

    private void OnEnable()
    {
    }

    // Use this for initialization
    void Start () {


    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ResetLoadingHint()
    {
        loading_result.GetComponent<Text>().text = "The Video is Loading... \n Please Wait !";
    }


    public void DisableLoadingResult()
    {
        loading_ads.SetActive(false);
    }
    public void ProcessLoadingResult(bool _isFail ,bool isCn = false)
    {
        if (_isFail)
        {
            string message = isCn ? "视频加载失败!!" : "Video Loading Fail !!";
            loading_result.GetComponent<Text>().text = message;
        }
        loading_ads.SetActive(true);
        // WaitForSeconds uses scaled time, so the hide is delayed while Time.timeScale is 0; a
        // second call within one second is still hidden by the first timer.
        StartCoroutine(DisableLoadingAdsUI());

    }
 
    System.Collections.IEnumerator DisableLoadingAdsUI()
    {
        yield return new WaitForSeconds(1);
        loading_ads.SetActive(false);
    }
}
