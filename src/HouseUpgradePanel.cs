using System;
using UnityEngine.UI;
using UnityEngine;
using System.Runtime.CompilerServices;

[Serializable]
public class HouseUpgradePanel
{
    public Image[] upgradeArray = new Image[5];
    public Image[] upgradeTickArray = new Image[5];
    public Image upgradesCompleteImage;
    public Image buyCostImage;

    public Text buyCostText;
    public Button buyUpgradeButton;

    /// <summary>
    /// Set Upgrade Panel information
    /// </summary>
    public void SetPanel(Sprite[] upgrade)
    {
        // This resets the panel to no upgrades done. SetComplete then marks the finished ones.
        foreach (Image image in upgradeTickArray)
        {
            image.gameObject.SetActive(false);
        }
        foreach (Image image in upgradeArray)
        {
            image.color = new Color(.25f, .25f, .25f, .25f);
        }
        buyUpgradeButton.gameObject.SetActive(true);
        upgradesCompleteImage.gameObject.SetActive(false); // Hide Upgrades Complete Ui

        // upgrade must not be longer than upgradeArray or indexing throws. Slots beyond it keep
        // their previous sprite.
        for (int i = 0; i < upgrade.Length; i++)
        {
            upgradeArray[i].sprite = upgrade[i];
        }

    }

    /// <summary>
    /// Set Upgrade Panel information for when some upgrades are complete already
    /// </summary>
    public void SetComplete(int howManyUpgradesComplete, int upgradeCost, Sprite upgradeCostSprite)
    {
        // The count must not exceed either array's length. A larger count throws before the
        // completion check is reached.
        for (int i = 0; i < howManyUpgradesComplete; i++)
        {
            upgradeTickArray[i].gameObject.SetActive(true);
            upgradeArray[i].color = Color.white;
        }
        //Set Cost
        buyCostText.text = upgradeCost.ToString();       
        buyCostImage.sprite = upgradeCostSprite;

        // Upgrades Complete checker
        if(howManyUpgradesComplete >= upgradeArray.Length)
        {
            buyUpgradeButton.gameObject.SetActive(false); //Hide buy button
            upgradesCompleteImage.gameObject.SetActive(true); //Show Upgrades Complete Ui
        }

    }
}
