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

    [Fact]
    public void EachTextIsSentAndItsReplyCachedAndShownUntilKeyCClearsPrefs()
    {
        EngineHost.Language = SystemLanguage.French;
        var manager = EngineHost.Build<TransManager>();
        Assert.Same(manager, TransManager.instance);
        Assert.Equal("fr", Field.Get<string>(manager, "targetLang"));
        string first = manager.all_gameTexts[0], second = manager.all_gameTexts[1];
        Assert.Equal("Log: SendDataToAndroid" + first, EngineHost.Log[^1]);

        var label = EngineHost.Build<Translator>();
        label.key = first;
        Text text = label.gameObject.AddComponent<Text>();
        TextMeshProUGUI pro = label.gameObject.AddComponent<TextMeshProUGUI>();
        text.text = pro.text = first;
        EngineHost.RunFrames(3);
        Assert.Equal("Log: SendDataToAndroid" + first, EngineHost.Log.FindLast(line => line.Contains("Send")));
        Assert.Equal(first, text.text);

        manager.ReceiveFromAndroid("Un mot par jour");
        Assert.Equal("Un mot par jour", PlayerPrefs.GetString(first));
        EngineHost.RunFrames(1);
        Assert.Equal("Log: SendDataToAndroid" + second, EngineHost.Log.FindLast(line => line.Contains("Send")));
        label.Translate();
        Assert.Equal(("Un mot par jour", "Un mot par jour"), (text.text, pro.text));

        manager.dic_all_gameTexts[first] = "Changed";
        Assert.Equal("Un mot par jour", manager.GetTranslation(first));
        EngineHost.PressKey(KeyCode.C);
        EngineHost.RunFrames(1);
        Assert.False(PlayerPrefs.HasKey(first));
        Assert.Equal("Changed", manager.GetTranslation(first));
        Assert.Null(manager.GetTranslation(second));
    }
}
