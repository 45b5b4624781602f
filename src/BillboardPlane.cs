/*
 * Each frame turns this object toward the main camera cached in Start, then adds a fixed 90-degree
 * turn about X when rotated is set, or about Z otherwise.
 */
using UnityEngine;

public class BillboardPlane : MonoBehaviour
{
    public Transform CameraTransform;
    public Transform m_Transform;
    public bool rotated = true;

    void Start()
    {
        CameraTransform = Camera.main.transform;
        m_Transform = gameObject.transform;
    }

    void Update()
    {
        m_Transform.LookAt(CameraTransform.position);
        if (rotated)
        {
            m_Transform.Rotate(90, 0, 0);
        }
        else
        {
            m_Transform.Rotate(0, 0, 90);
        }
    }
}
