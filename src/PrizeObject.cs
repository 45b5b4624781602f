/*
 * Holds the image and text that show one prize on the wheel.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PrizeObject : MonoBehaviour {
    public Image img;
    public Text text;
}
