/*
 * Offers a random pet and tool bundle for watching a video. Whenever the panel appears, InitImages
 * picks a random pet sprite and tool sprite and stores their indexes. The buy buttons pass GetAll
 * to CytarenSdk.PlayVideo and hide the panel at once. GetAll adds 2000 coins and 10 gems, sets the
 * SaveData unlock flag for the chosen pet index, adds 3 of the chosen tool and shows getTip. The
 * order of the sprite arrays must match the pet and tool switches in GetAll.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftPackage : MonoBehaviour
{

    /// <summary>
    /// These indexes are written by InitImages and read by GetAll. They must still hold the shown
    /// picks when the video callback runs.
    /// </summary>
    int petnum;
    int toolnum;

    public Image petImage;
    public Image toolsImage;
    public Sprite[] petImages;

    bool[] PetUnlock;
    public GameObject getTip;

    public Sprite[] toolsImages;
    int[] tools;

    // Use this for initialization
    void Awake()
    {
        // This holds 15 flags in the same order as the petnum switch in GetAll, so petImages must
        // use that order too.
        PetUnlock = new bool[] {
        SaveData.LabradorUnlocked,
        SaveData.WhiteKittenUnlocked,
        SaveData.BlackKittenUnlocked,
        SaveData.GingerKittenUnlocked,
        SaveData.HuskyUnlocked,
        SaveData.PugUnlocked,
        SaveData.RabbitUnlocked,
        SaveData.DachsundUnlocked,
        SaveData.ReindeerUnlocked,
        SaveData.UnicornUnlocked,
        SaveData.DonkeyUnlocked,
        SaveData.PigletUnlocked,
        SaveData.DucklingUnlocked,
        SaveData.LambUnlocked,
        SaveData.LionUnlocked,
    };
        tools = new int[] { SaveData.SuperBoost, SaveData.Helmet, SaveData.Food, SaveData.SuperFood };
    }
    void Start()
    {
        // On first activation OnEnable runs before Start, so the picks are rolled twice and the
        // Start roll is the one that shows.
        InitImages();
    }
    void InitImages()
    {
        // Random.Range with ints excludes the upper bound, so index stays a valid index; an empty
        // array throws on the sprite lookup.
        int index = Random.Range(0, petImages.Length);
        petImage.sprite = petImages[index];
        petnum = index;

        index = Random.Range(0, toolsImages.Length);
        toolsImage.sprite = toolsImages[index];
        toolnum = index;

    }

    private void OnEnable()
    {
        InitImages();
    }
    public void BuyButton()
    {
        // The panel hides and AVMsgBox.timer resets right away, without waiting for the video.
        // BuyButton2 does exactly the same.
        CytarenSdk.PlayVideo(() => GetAll());
        AVMsgBox.timer = 0;
        gameObject.SetActive(false);
    }
    public void BuyButton2()
    {

        CytarenSdk.PlayVideo(() => GetAll());
        AVMsgBox.timer = 0;
        gameObject.SetActive(false);
    }

    void GetAll()
    {
        SaveData.Coins += 2000;
        SaveData.Gems += 10;

        // petnum must be below 15, the length of PetUnlock, or this throws after the coins and
        // gems are already added.
        PetUnlock[petnum] = true;
        switch (petnum)
        {
            case 0:
                SaveData.LabradorUnlocked = true;
                break;
            case 1:
                SaveData.WhiteKittenUnlocked = true;
                break;
            case 2:
                SaveData.BlackKittenUnlocked = true;
                break;
            case 3:
                SaveData.GingerKittenUnlocked = true;
                break;
            case 4:
                SaveData.HuskyUnlocked = true;
                break;
            case 5:
                SaveData.PugUnlocked = true;
                break;
            case 6:
                SaveData.RabbitUnlocked = true;
                break;
            case 7:
                SaveData.DachsundUnlocked = true;
                break;
            case 8:
                SaveData.ReindeerUnlocked = true;
                break;
            case 9:
                SaveData.UnicornUnlocked = true;
                break;
            case 10:
                SaveData.DonkeyUnlocked = true;
                break;
            case 11:
                SaveData.PigletUnlocked = true;
                break;
            case 12:
                SaveData.DucklingUnlocked = true;
                break;
            case 13:
                SaveData.LambUnlocked = true;
                break;
            case 14:
                SaveData.LionUnlocked = true;
                break;
            default:
                break;
        }

        // Indexes 0 to 3 each add 3 of the matching item. Any higher index falls to default and
        // grants no tool.
        switch (toolnum)
        {
            case 0:
                SaveData.SuperBoost += 3;
                break;
            case 1:
                SaveData.Helmet += 3;
                break;
            case 2:
                SaveData.Food += 3;
                break;
            case 3:
                SaveData.SuperFood += 3;
                break;
            default:
                break;
        }

        getTip.SetActive(true);

    }

    public void OnClose()
    {
        AVMsgBox.timer = 0;
        gameObject.SetActive(false);
    }
}
