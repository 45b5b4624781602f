using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdScreensTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this reset runs before each one and no scene,
    /// clock or ad static carries over.
    /// </summary>
    public AdScreensTests()
    {
        Ads.Reset();
    }

    [Fact]
    public void AddBannerHandlersForwardToTheSdk()
    {
        // The sdk is kept so the test can switch its type partway through and check that the same
        // handler then takes the other branch.
        CytarenSdk sdk = Ads.AndroidSdk(AdSdkType.MGC);
        AddBanner banner = EngineHost.Build<AddBanner>();
        banner.Banner();
        banner.ShowBannerBottom();
        banner.AddChapin();
        banner.AddBackOutChapin();
        banner.DeleteYuanshengBigBanner();
        banner.DeleteYuanshengBigBannerUp();
        banner.CloseYuanshengBigBanner();
        banner.XiaoBannerCloseYuanshengBigBanner();
        sdk.CurrentSdkType = AdSdkType.OPPO;
        banner.AddChapin();
        // Checked in order against every call made since the sdk was built; nine handler calls
        // give eight Java calls, so the list does not pair one call with one handler.
        Assert.Equal(new[] { "showBanner", "showBanner", "showInterstitialAd", "closeBigNative", "showBanner", "showBanner", "closeBigNative", "closeBanner" }, Ads.Calls());
    }

    [Fact]
    public void FreeCoinsGrantsCoinsAndGemsOnlyAfterTheVideo()
    {
        Ads.AndroidSdk(AdSdkType.ERSANSAN);
        EngineHost.Build<FreeCoins>().GetCoinsAndGems();
        // Asking for the reward alone pays nothing; only the broadcast completion below grants
        // 2000 coins and 10 gems.
        Assert.Equal((0, 0), (SaveData.Coins, SaveData.Gems));
        EngineHost.SendMessageToAll("OnVideoComplete", "");
        Assert.Equal((2000, 10), (SaveData.Coins, SaveData.Gems));
    }

    [Fact]
    public void GiftPackageGrantsItsRandomPetAndToolAfterTheVideo()
    {
        string[] pets = { "Labrador", "WhiteKitten", "BlackKitten", "GingerKitten", "Husky", "Pug", "Rabbit", "Dachsund", "Reindeer", "Unicorn", "Donkey", "Piglet", "Duckling", "Lamb", "Lion" };
        string[] tools = { "SuperBoost", "Helmet", "Food", "SuperFood" };
        Ads.AndroidSdk(AdSdkType.MOMOYU);
        var go = new GameObject("GiftPackage");
        // The object starts inactive so every field can be filled before activation runs its
        // setup, which happens at the SetActive(true) below.
        go.SetActive(false);
        GiftPackage gift = go.AddComponent<GiftPackage>();
        gift.petImage = new GameObject("pet").AddComponent<Image>();
        gift.toolsImage = new GameObject("tool").AddComponent<Image>();
        gift.petImages = pets.Select(p => new Sprite()).ToArray();
        gift.toolsImages = tools.Select(t => new Sprite()).ToArray();
        gift.getTip = new GameObject("tip");
        gift.getTip.SetActive(false);
        go.SetActive(true);
        // The random picks are read back as the index of the sprite being shown, so the assertions
        // hold whichever pet and tool were chosen.
        int pet = System.Array.IndexOf(gift.petImages, gift.petImage.sprite);
        int tool = System.Array.IndexOf(gift.toolsImages, gift.toolsImage.sprite);
        // Preset to a non-zero value so the test can see BuyButton reset the timer to zero.
        AVMsgBox.timer = 5f;

        gift.BuyButton();
        Assert.False(go.activeSelf);
        Assert.Equal(0f, AVMsgBox.timer);
        // Before the video completes nothing is paid, even though the package has already hidden
        // itself.
        Assert.Equal(0, SaveData.Coins);
        EngineHost.SendMessageToAll("OnVideoComplete", "");

        // Exactly one pet flag, the shown one, turns on; each flag is read by reflection from the
        // SaveData property named pet plus "Unlocked".
        Assert.Equal(new[] { pets[pet] }, pets.Where(p => (bool)typeof(SaveData).GetProperty(p + "Unlocked").GetValue(null)));
        // The chosen tool's count becomes 3 and every other tool stays at 0.
        Assert.Equal(tools.Select((t, i) => i == tool ? 3 : 0), tools.Select(t => (int)typeof(SaveData).GetProperty(t).GetValue(null)));
        Assert.Equal((2000, 10), (SaveData.Coins, SaveData.Gems));
        Assert.True(gift.getTip.activeSelf);
    }

    [Fact]
    public void InGameAndPauseMenuHoldTheInGameFlagAndInGameLoadsTheBigNative()
    {
        Ads.AndroidSdk(AdSdkType.ERSANSAN);
        GameObject inGame = EngineHost.Build<InGame>().gameObject;
        Assert.True(AVMsgBox.IsInGame);
        Assert.Equal(new[] { "loadBigNativeNormal" }, Ads.Calls());
        // Turning the screen off clears the flag, and building PauseMenu sets it again, so both
        // screens keep it in step with being active.
        inGame.SetActive(false);
        Assert.False(AVMsgBox.IsInGame);
        GameObject pause = EngineHost.Build<PauseMenu>().gameObject;
        Assert.True(AVMsgBox.IsInGame);
        pause.SetActive(false);
        Assert.False(AVMsgBox.IsInGame);
    }

    [Fact]
    public void FailedVideoShowsTheFailTextFromOneInstanceAndHidesItAfterASecond()
    {
        LoadingVideoAdsProcess prefab = Ads.AndroidSdk(AdSdkType.ERSANSAN).loadingAdPref;
        // The Text is put on the prefab's object so the copy that is shown has one to write its
        // message into.
        prefab.loading_result.AddComponent<Text>();
        EngineHost.SendMessageToAll("OnVideoLoadFail", "");
        LoadingVideoAdsProcess shown = LoadingVideoAdsProcess.Instance;
        // What is shown is a fresh copy of the prefab, and Instance keeps returning that same
        // copy.
        Assert.NotSame(prefab, shown);
        Assert.Same(shown, LoadingVideoAdsProcess.Instance);
        Assert.Equal("Video Loading Fail !!", shown.loading_result.GetComponent<Text>().text);
        Assert.True(shown.loading_ads.activeSelf);
        // Two half-second waits check both sides of the one-second deadline: still shown at 0.5 s,
        // hidden at 1 s.
        Ads.Wait(0.5f);
        Assert.True(shown.loading_ads.activeSelf);
        Ads.Wait(0.5f);
        Assert.False(shown.loading_ads.activeSelf);
    }

    [Fact]
    public void ProtocolAcceptSavesConsentRefuseQuitsAfterASecondAndCustomHandlersRun()
    {
        Ads.AndroidSdk(AdSdkType.MGC);
        ProtocolController protocol = EngineHost.Build<ProtocolController>();
        protocol.ShowDialog();
        Assert.True(protocol.Dialog.activeSelf);
        protocol.AcceptButton.onClick.Invoke();
        // Accepting stores consent as YinSi = 1 and closes the dialog.
        Assert.Equal(1, PlayerPrefs.GetInt("YinSi"));
        Assert.False(protocol.Dialog.activeSelf);

        protocol.ShowDialog();
        protocol.RefuseButton.onClick.Invoke();
        // Refusing asks Java to show a toast with the closing notice as its only argument.
        Assert.Equal(new object[] { "游戏将在1秒后关闭..." }, EngineHost.JavaCalls.Single(c => c.Method == "showToast").Args);
        Ads.Wait(0.5f);
        // The quit is requested only once a full second has passed, not at 0.5 s.
        Assert.Equal(0, EngineHost.QuitRequests);
        Ads.Wait(0.5f);
        Assert.Equal(1, EngineHost.QuitRequests);

        // Clears the stored consent before the custom-handler round.
        PlayerPrefs.DeleteAll();
        string ran = "";
        protocol.ShowDialog(() => ran += "refuse", () => ran += "accept");
        protocol.RefuseButton.onClick.Invoke();
        protocol.ShowDialg(() => ran += " accept");
        protocol.AcceptButton.onClick.Invoke();
        // "refuse" comes from the refuse handler and " accept" from the ShowDialg handler; the
        // accept handler passed to ShowDialog would have added "accept" with no space, so
        // ShowDialg must replace it.
        Assert.Equal("refuse accept", ran);
        Assert.Equal(1, PlayerPrefs.GetInt("YinSi"));
        // With a custom refuse handler nothing is quit: after two more seconds the count is still
        // the 1 from the earlier refusal.
        Ads.Wait(2f);
        Assert.Equal(1, EngineHost.QuitRequests);
    }

    [Fact]
    public void ConfirmBoxOpensTheMessageBoxUntilOk()
    {
        AVMsgBox box = EngineHost.Build<AVMsgBox>();
        // The box starts hidden, so the true result below can only come from showConfirmBox
        // opening it.
        box.m_Box.SetActive(false);
        AVDialogBox.showConfirmBox("Video Advert", "No Video Available");
        Assert.True(AVMsgBox.IsShowingDialog());
        Assert.Equal(("Video Advert", "No Video Available"), (box.m_Title.text, box.m_Message.text));
        box.m_OkButton.onClick.Invoke();
        Assert.False(AVMsgBox.IsShowingDialog());
    }
}
