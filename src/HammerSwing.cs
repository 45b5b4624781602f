/*
 * Rocks the object about its local Z axis, swinging back and forth between zero and minus
 * maxClockwiseRotation degrees at a rate set by swingSpeed.
 */
using UnityEngine;

public class HammerSwing: MonoBehaviour
{
    public float swingSpeed = 2f;
    public float maxClockwiseRotation = 10f;

    private void Update()
    {
        if(gameObject.activeInHierarchy)
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -Mathf.PingPong(Time.time * swingSpeed, maxClockwiseRotation));
    }
}
