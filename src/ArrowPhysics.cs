/*
 * Swings the object when something enters its trigger: a fast tilt up to the maximum angle, then
 * back to zero, a small dip to the minimum and a return to zero. The two phases run as chained
 * coroutines held in fields, so each new hit stops whichever is active and restarts from the
 * current pose.
 */
using System.Collections;
using UnityEngine;

public class ArrowPhysics : MonoBehaviour
{
    [SerializeField] private BoxCollider2D arrowCollider;
    Vector3 maxArrowRotation = new Vector3(0, 0, 50);
    Vector3 minArrowRotation = new Vector3(0, 0, -5);
    IEnumerator swingUP, swingDOWN;
    void Start()
    {

    }
    void Update()
    {
    }
    /// <summary>
    /// Both handles are cleared because SwingArrowUP starts SwingArrowDOWN itself, so either one
    /// may be running.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (swingUP != null)
        {
            StopCoroutine(swingUP);
            swingUP = null;
        }
        if (swingDOWN != null)
        {
            StopCoroutine(swingDOWN);
            swingDOWN = null;
        }
        swingUP = SwingArrowUP();
        StartCoroutine(swingUP);
    }
    IEnumerator SwingArrowUP()
    {
        var t = 0.0f;
        var timeAllowed = 1.0f;
        // Reading the angle as signed avoids the long way round: a z of 355 becomes -5, so the
        // swing to 50 passes through 0.
        var currRot = GetSemiRotation();
        while (t < timeAllowed)
        {
            // With timeAllowed at 1, t reaches 1 after about 0.1 s. Vector3.Lerp clamps any
            // overshoot, so the last frame lands exactly on the target.
            t += Time.deltaTime / timeAllowed * 10;
            transform.localRotation = Quaternion.Euler(LerpAndFixRotation(currRot, maxArrowRotation, t));
            yield return null;
        }
        swingDOWN = SwingArrowDOWN();
        StartCoroutine(swingDOWN);
    }
    IEnumerator SwingArrowDOWN()
    {
        var t = 0.0f;
        var timeAllowed = 1.0f;
        var currRot = GetSemiRotation();
        while (t < timeAllowed)
        {
            t += Time.deltaTime / timeAllowed * 5;
            transform.localRotation = Quaternion.Euler(LerpAndFixRotation(currRot, Vector3.zero, t));
            yield return null;
        }
        t = 0;
        currRot = GetSemiRotation();
        while (t < timeAllowed)
        {
            t += Time.deltaTime / timeAllowed * 10;
            transform.localRotation = Quaternion.Euler(LerpAndFixRotation(currRot, minArrowRotation, t));
            yield return null;
        }

        t = 0;
        while (t < timeAllowed)
        {
            t += Time.deltaTime / timeAllowed * 10;
            transform.localRotation = Quaternion.Euler(LerpAndFixRotation(minArrowRotation, Vector3.zero, t));
            yield return null;
        }
    }
    private Vector3 LerpAndFixRotation(Vector3 a, Vector3 b, float t)
    {
        var v = Vector3.Lerp(a, b, t);
        FixRotation(ref v);
        return v;
    }
    private Vector3 GetSemiRotation()
    {
        Vector3 v = transform.localRotation.eulerAngles;
        GetSemiAngle(ref v.x);
        GetSemiAngle(ref v.y);
        GetSemiAngle(ref v.z);
        return v;
    }
    private void GetSemiAngle(ref float value)
    {
        // Maps a 0 to 360 angle into -180 to 180, e.g. 355 % 180 = 175, then -(180 - 175) = -5.
        value = Mathf.Abs(value);
        if (value > 180)
        {
            value = value % 180;
            value = -(180 - value);
        }
    }
    private static void FixRotation(ref Vector3 value)
    {
        FixRotation(ref value.x);
        FixRotation(ref value.y);
        FixRotation(ref value.z);
    }
    private static void FixRotation(ref float value)
    {
        // Turns negative results back into positive degrees, e.g. -5 becomes 360 - 5 = 355.
        if (value < 0)
        {
            value = Mathf.Abs(value);
            value = value % 360;
            value = 360 - value;
        }
    }
}
