// Simple script to force orthographic cameras to use back to front sorting for transparent objects
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraOrthoTransparencySort : MonoBehaviour
{
    private void Start()
    {
        // Sorts transparent objects by distance along the camera's view direction instead of from
        // the camera position.
        GetComponent<Camera>().transparencySortMode = TransparencySortMode.Orthographic;
    }
}
