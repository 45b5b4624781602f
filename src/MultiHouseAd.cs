/*
 * Clones the house ad and its optional navigation dot under their parents until there are as many
 * as the slot's active ads, never fewer than three.
 */
using UnityEngine;

public class MultiHouseAd : MonoBehaviour
{
    [SerializeField]
    private GameObject houseAdObjectToDuplicate;

    [SerializeField]
    private GameObject navigationDotToDuplicate;

    [SerializeField]
    private string slot;

    private int minHouseAds = 3;

    private void Start()
    {
        int numAdSlots = PluginInterface.HouseAdInstance.houseAdTypeCountActive(slot);
        // The original counts as one, so five active ads give four clones and none gives two.
        for(int i=0; i< Mathf.Max(numAdSlots,minHouseAds) -1;i++)
        {
            Instantiate(houseAdObjectToDuplicate, houseAdObjectToDuplicate.transform.parent);
            if (navigationDotToDuplicate != null)
            {
                Instantiate(navigationDotToDuplicate, navigationDotToDuplicate.transform.parent);
            }
        }
    }
}
