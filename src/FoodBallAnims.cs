using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FoodBallAnims : MonoBehaviour
{
    [SerializeField]
    private GameObject BallNode;
    [SerializeField]
    private GameObject BowlNode;

    public void SetBallActive()
    {
        StartCoroutine(Scale(BallNode, true));
    }
    public void SetBallInactive()
    {
        StartCoroutine(Scale(BallNode, false));
        // Set as soon as the shrink starts, not when it ends.
        MenuCharacterSelect.showAfterEmote = true;
    }
    
    public void SetBowlActive()
    {
        StartCoroutine(Scale(BowlNode, true));
    }
    public void SetBowlInactive()
    {
        StartCoroutine(Scale(BowlNode, false));
        MenuCharacterSelect.showAfterEmote = true;
    }

    private IEnumerator Scale(GameObject node, bool scaleUp)
    {
        if (scaleUp)
        {
            // Starts at zero before activating so the object never shows one frame at full size.
            // The shrink below deactivates every child, so each one is activated again here.
            node.transform.localScale = Vector3.zero;
            foreach (Transform child in node.GetComponentsInChildren<Transform>(true))
            {
                child.gameObject.SetActive(true);
            }
        }
        float t = 0;
        float timeAllowed = 1f;
        while (t < timeAllowed)
        {
            // Advances by five times the frame time, so the lerp reaches 1 after about 0.2
            // seconds; the last step can overshoot past 1, which Vector3.Lerp clamps.
            t += Time.deltaTime / timeAllowed * 5;
            if (scaleUp)
            {
                node.transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, t);
            }
            else
            {
                node.transform.localScale = Vector3.Lerp(Vector3.one, Vector3.zero, t);
            }
            yield return null;
        }
        if (!scaleUp)
        {
            // Passing true also finds inactive children, and the list includes node's own
            // transform, so the root is deactivated too and the next scale-up reactivates them all.
            Transform[] children = node.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in children)
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
