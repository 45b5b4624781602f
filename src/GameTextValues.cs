/*
 * A component whose Start and Update hooks are empty, so it has no behaviour.
 */
using TMPro;
using UnityEngine;

public class GameTextValues : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
