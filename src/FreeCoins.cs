/*
 * Grants 2000 coins and 10 gems through the callback that GetCoinsAndGems hands to
 * CytarenSdk.PlayVideo.
 */
using UnityEngine;

public class FreeCoins : MonoBehaviour
{
    public void GetCoinsAndGems()
    {
        CytarenSdk.PlayVideo(() => AddCoinGems());
    }

    void AddCoinGems()
    {
        SaveData.Coins += 2000;
        SaveData.Gems += 10;
    }
}
