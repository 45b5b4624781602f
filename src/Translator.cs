/*
 * Sets the text of a UI Text and/or a TextMeshProUGUI on this object to TransManager's translation
 * of key, once at Start or again whenever Translate is called.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
[System.Serializable]
public class Translator : MonoBehaviour
{
	public string key;
	Text text;
    TextMeshProUGUI textMeshPro;
	// Start is called before the first frame update
	void Start()
	{
		Translate();
	}

	public void Translate()
    {
		{
			Debug.Log("start");

			if (GetComponent<Text>() != null)
			{
				text = GetComponent<Text>();
				// A null lookup leaves the authored text unchanged; calling Translate again later
				// can pick up a reply that arrives afterwards.
				if (TransManager.instance.GetTranslation(key) != null)
				{
					text.text = TransManager.instance.GetTranslation(key);
				}
			}
			if (GetComponent<TextMeshProUGUI>() != null)
			{
				textMeshPro = GetComponent<TextMeshProUGUI>();
				if (TransManager.instance.GetTranslation(key) != null)
				{
					textMeshPro.text = TransManager.instance.GetTranslation(key);
				}
			}
		}
	}

}
