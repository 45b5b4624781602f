/*
 * At Start, swaps a Text label's content for the localized text for WY_key.
 */
using UnityEngine;
using UnityEngine.UI;

public class LangaugeLocalize : MonoBehaviour
{
    public string WY_key;
    void Awake()
    {

    }
    void Start()
    {
        // Needs a Text component on this GameObject; the current label text is passed along with
        // the key.
        string originText = transform.GetComponent<Text>().text;
        string newText = LocalizationText.GetLocalizeTextByKey(WY_key, originText);

        transform.GetComponent<Text>().text = newText;
    }
}
