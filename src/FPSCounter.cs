/*
 * Measures frame rate with an endless coroutine started in Start, counting frames across each wait
 * of frequency seconds and storing the rounded rate in FramesPerSec.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FPSCounter : MonoBehaviour
{
    public float frequency = 0.5f;
    public int FramesPerSec { get; protected set; }

    void Start()
    {
        StartCoroutine(FPS());
    }

    private IEnumerator FPS()
    {
        for (;;)
        {
            // Capture frame-per-second
            int lastFrameCount = Time.frameCount;
            float lastTime = Time.realtimeSinceStartup;
            yield return new WaitForSeconds(frequency);
            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;

            // Frames divided by measured real seconds, so 30 frames over 0.5 s gives 60.
            FramesPerSec = Mathf.RoundToInt(frameCount / timeSpan);
        }
    }
}
