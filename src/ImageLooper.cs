/*
 * Cycles an Image's sprite through the sprites array, holding each sprite for waitTime unscaled
 * seconds, and starts the loop again each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ImageLooper : MonoBehaviour
{
    private Image image;

    [SerializeField] private Sprite[] sprites;
    [SerializeField] private float waitTime = 1;

    private void OnEnable()
    {
        image = gameObject.GetComponent<Image>();
        StartCoroutine(Looper());
    }

    private IEnumerator Looper()
    {
        while (gameObject.activeInHierarchy)
        {
            for (int i = 0; i < sprites.Length; i++)
            {
                image.sprite = sprites[i];
                yield return new WaitForSecondsRealtime(waitTime);
            }
            // Yields a frame so that an empty sprites array cannot spin forever within a single
            // frame.
            yield return null;
        }
    }
}
