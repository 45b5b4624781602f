/*
 * Keeps a UI Image or Text on this object the same colour as the Image on its parent, copying it
 * every frame while active, in the editor too. Start picks the target once; Update only copies the
 * colour.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class CopyTransparency : MonoBehaviour
{
    Image img;
    Image parentImage;
    Text txt;

    void Start()
    {
        // An Image takes priority, so a Text on the same object is ignored if both exist.
        if (GetComponent<Image>() != null)
        {
            img = GetComponent<Image>();
        }

        else if (GetComponent<Text>() != null)
        {
            txt = GetComponent<Text>();
        }
        // Needs a parent with an Image, because Update reads its colour without checking.
        parentImage = transform.parent.GetComponent<Image>();
    }

    void Update()
    {
        if (gameObject.activeInHierarchy)
        {
            if (img != null)
            {
                img.color = parentImage.color;
            }

            else if (txt != null)
            {
                txt.color = parentImage.color;
            }
            else
            {

                // Runs every active frame while neither component was found.
                Debug.LogError("No Image or Text component attatched to this GameObject");
                Component[] components = GetComponents(typeof(Component));
                string debugString = "Components attatched to " + transform.name + " are:";
                foreach (Component component in components)
                {
                    debugString += "\n" + component.GetType();
                }

                debugString += "\n-------------------------------";
                Debug.Log(debugString);
                return;
            }
        }
    }
}
