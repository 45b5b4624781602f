/*
 * Pulses the attached TrailRenderer's width every frame, rising from widthSmall to widthLarge and
 * back at a rate scaled by speed.
 */
using UnityEngine;

public class TrailWidthChange : MonoBehaviour
{
    private TrailRenderer trRen;
    private float diff, width;

    [SerializeField] private float widthSmall = 0.1f;
    [SerializeField] private float widthLarge = 0.5f;
    [SerializeField] private float speed = 1f;

    private void Start()
    {
        trRen = GetComponent<TrailRenderer>(); //Trail 불러옴
    }

    private void Update()
    {
        diff = widthLarge - widthSmall;
        // Defaults give diff 0.4, so width cycles from 0.1 up to 0.5 and down again.
        width = Mathf.PingPong(Time.time * speed, diff) + widthSmall; //트레일 커졌다가 작아졌다가
        trRen.widthMultiplier = width;
    }
}
