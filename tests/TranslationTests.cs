/*
 * Follows the translation manager's round trip with the native side. Each game text is sent with
 * the device's language code, the reply is stored in PlayerPrefs under that text and shown by
 * Translator labels, and the next text goes out a frame later. LastSent checks that the most
 * recent Java call is the translate request and returns its arguments.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TranslationTests
{
    public TranslationTests()
    {
        EngineHost.Reset();
        TransManager.instance = null;
        BoolManager.TransFnish = false;
    }

    static object[] LastSent()
    {
        EngineHost.JavaCall call = EngineHost.JavaCalls[^1];
        Assert.Equal(("com.torriro.petrun.Translation", "translate"), (call.Class, call.Method));
        return call.Args;
    }

    [Fact]
    public void EachTextIsSentInTheDevicesLanguageAndItsReplyCachedAndShownUntilKeyCClearsPrefs()
    {
        EngineHost.Platform = RuntimePlatform.Android;
        EngineHost.Language = SystemLanguage.French;
        var manager = EngineHost.Build<TransManager>();
        Assert.Same(manager, TransManager.instance);
        string first = manager.all_gameTexts[0], second = manager.all_gameTexts[1];
        // Building the manager sends the first text at once, with French given as fr.
        Assert.Equal(new object[] { first, "fr" }, LastSent());

        var label = EngineHost.Build<Translator>();
        label.key = first;
        Text text = label.gameObject.AddComponent<Text>();
        TextMeshProUGUI pro = label.gameObject.AddComponent<TextMeshProUGUI>();
        text.text = pro.text = first;
        EngineHost.RunFrames(3);
        // Until a reply arrives, no further text is sent and the label keeps showing its key.
        Assert.Single(EngineHost.JavaCalls);
        Assert.Equal(first, text.text);

        manager.ReceiveFromAndroid("Un mot par jour");
        Assert.Equal("Un mot par jour", PlayerPrefs.GetString(first));
        EngineHost.RunFrames(1);
        // A reply is cached under its text, and the next frame sends the second text.
        Assert.Equal(new object[] { second, "fr" }, LastSent());
        label.Translate();
        Assert.Equal(("Un mot par jour", "Un mot par jour"), (text.text, pro.text));

        manager.dic_all_gameTexts[first] = "Changed";
        // A cached reply takes priority over the dictionary; pressing C clears PlayerPrefs, after
        // which the dictionary value is returned and a text that has neither gives null.
        Assert.Equal("Un mot par jour", manager.GetTranslation(first));
        EngineHost.PressKey(KeyCode.C);
        EngineHost.RunFrames(1);
        Assert.False(PlayerPrefs.HasKey(first));
        Assert.Equal("Changed", manager.GetTranslation(first));
        Assert.Null(manager.GetTranslation(second));

        EngineHost.Reset();
        TransManager.instance = null;
        EngineHost.Platform = RuntimePlatform.Android;
        EngineHost.Language = SystemLanguage.Korean;
        EngineHost.Build<TransManager>().ReceiveFromAndroid("Daily");
        // Korean is sent as en, while Thai below keeps its own code, th.
        Assert.Equal(new object[] { first, "en" }, LastSent());
        // A second copy, as a reloaded scene makes, leaves the first one's texts and replies alone.
        EngineHost.Build<TransManager>();
        EngineHost.RunFrames(1);
        Assert.Equal(new object[] { second, "en" }, LastSent());

        EngineHost.Reset();
        TransManager.instance = null;
        EngineHost.Platform = RuntimePlatform.Android;
        EngineHost.Language = SystemLanguage.Thai;
        EngineHost.Build<TransManager>();
        Assert.Equal(new object[] { first, "th" }, LastSent());
    }
}
