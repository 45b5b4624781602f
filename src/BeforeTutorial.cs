/*
 * Hides its own object as soon as it is enabled unless both the house and pinata tutorials are
 * complete.
 */
using UnityEngine;

public class BeforeTutorial : MonoBehaviour
{
    private void OnEnable()
    {
        if (!SaveData.CompletedHouseTutorial || !SaveData.CompletedPinataTutorial)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
    }
}
