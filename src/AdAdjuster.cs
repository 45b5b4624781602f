/*
 * Keeps a UI holder raised above a showing banner ad. Start caches the holder's RectTransform and
 * a screen-to-canvas scale. While the banner shows, Update sets the holder's y each frame to the
 * estimated banner height in canvas units.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdAdjuster : MonoBehaviour
{
    public GameObject holder;
    public Camera cam;
    public CanvasScaler canvas;

    private float screenToCanvasRatio;
    private RectTransform rt;

    private void Start()
    {
        rt = holder.GetComponent<RectTransform>();
        // The reference height is divided by 70% of the screen height, so a 1920 reference on a
        // 1080-pixel screen gives 1920 / 756, about 2.54.
        screenToCanvasRatio = canvas.referenceResolution.y / (Screen.height * 0.7f);

        
    }

    private void Update()
    {
        if (PluginInterface.IronSourceInstance.isBannerShowing)
        {
            rt.anchoredPosition = new Vector3(rt.anchoredPosition.x, CalculateBannerHeight() * screenToCanvasRatio);
        }
    }

    private float CalculateBannerHeight()
    {
        float height;
        // The dpi factor is dpi/160 rounded. At 320 dpi it is 2, so a 1080-pixel screen is over
        // 800 and under 1440 and gets 80. Below 80 dpi the factor is 0 and the height is 0.
        if (Screen.height <= 400 * Mathf.RoundToInt(Screen.dpi / 160f))
            height = 32 * Mathf.RoundToInt(Screen.dpi / 160f);
        else if (Screen.height <= 720 * Mathf.RoundToInt(Screen.dpi / 160f))
            height = 40 * Mathf.RoundToInt(Screen.dpi / 160f);
        else
            height = 100 * Mathf.RoundToInt(Screen.dpi / 160f);


        float heightToWidth = Screen.height / Screen.width;

        // Tall screens replace the stepped value with 50 times the same factor.
        if (heightToWidth >= 2)
        {
            height = 50 * Mathf.RoundToInt(Screen.dpi / 160f);
        }

        return height;


    }
}

/// <summary>
/// SpawnChance starts at 100, and both path flags start false.
/// </summary>
public class AGCoinSpawnDefinition
{
    public bool Curved = false;
    public bool Diagonal = false;

    public Vector3 StartLocation;

    public float SpawnChance = 100f;
}
