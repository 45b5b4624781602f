/*
 * Sets AVMsgBox.IsInGame while the pause menu is enabled and clears it when the menu is disabled.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    private void OnEnable()
    {
        AVMsgBox.IsInGame = true;
    }

    private void OnDisable()
    {
        AVMsgBox.IsInGame = false;
    }
}
