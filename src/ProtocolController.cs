/*
 * Runs a consent dialog with Refuse and Accept buttons and a scrollable content panel. Awake wires
 * the text button to open the content panel and the return button to close it, and records the
 * first instance in the static Instance. The ShowDialog overloads attach one-shot listeners to
 * both buttons and then activate the dialog and the optional background. Accepting writes the
 * PlayerPrefs key "YinSi" as 1; refusing without a caller handler quits the app after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ProtocolController : MonoBehaviour {
    public static ProtocolController Instance;
    [Header("Others")]
    public GameObject bg;
    [Header("Dialog")]
    public GameObject Dialog;
    public Button TextButton;
    public Button RefuseButton;
    public Button AcceptButton;

    [Header("Content")]
    public GameObject Content;
    public Button ReturnButton;

	void Awake () {
        TextButton.onClick.AddListener(ShowContent);
        ReturnButton.onClick.AddListener(OnReturn);

        // Only the first instance is kept; later instances still wire their own buttons but
        // Instance keeps pointing at the first.
        if (Instance == null) Instance = this;
    }

    void Show()
    {
        Dialog.SetActive(true);
        if (bg != null) bg.SetActive(true);
    }

    public void ShowDialog()
    {
        SetBottomButtonsLisener();
        Show();
    }

    /// <summary>
    /// Refusal here always goes through OnCustomRefuse, so only the accept action comes from the
    /// caller.
    /// </summary>
    public void ShowDialg(UnityEngine.Events.UnityAction OnAccept)
    {
        SetBottomButtonsLisener(OnCustomRefuse, OnAccept);
        Show();
    }

    public void ShowDialog(UnityEngine.Events.UnityAction OnRefuse,UnityEngine.Events.UnityAction OnAccept)
    {
        SetBottomButtonsLisener(OnRefuse, OnAccept);
        Show();
    }

    /// <summary>
    /// Logs the message and passes it to CytarenSdk.showToast, then schedules Application.Quit one
    /// second later through DoLater.
    /// </summary>
    void OnCustomRefuse()
    {
        Debug.Log("游戏将在1秒后关闭...");
        CytarenSdk.showToast("游戏将在1秒后关闭...");
        StartCoroutine(DoLater(() =>
        {
            Debug.Log("Quit !!!!!!");
            Application.Quit();
        }, 1f));
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the action never runs.
    /// </summary>
    IEnumerator DoLater(UnityEngine.Events.UnityAction action,float secends)
    {
        yield return new WaitForSeconds(secends);
        action();
    }

    /// <summary>
    /// AddListener appends rather than replaces, so each call adds one more listener per button
    /// until a click clears both lists.
    /// </summary>
    void SetBottomButtonsLisener(UnityEngine.Events.UnityAction OnRefuse=null, UnityEngine.Events.UnityAction OnAccept=null)
    {
        if (OnRefuse == null)
        {
            RefuseButton.onClick.AddListener(() =>
            {
                HideDialog();
                OnCustomRefuse();

                // Clearing both buttons makes the pair one-shot: after any click neither button
                // responds until a ShowDialog overload is called again.
                RefuseButton.onClick.RemoveAllListeners();
                AcceptButton.onClick.RemoveAllListeners();
            });
        }
        else
        {
            RefuseButton.onClick.AddListener(() =>
            {
                HideDialog();
                OnRefuse();

                RefuseButton.onClick.RemoveAllListeners();
                AcceptButton.onClick.RemoveAllListeners();
            });
        }
       

        if (OnAccept == null)
        {
            AcceptButton.onClick.AddListener(() =>
            {
                // The default accept only records consent and hides the dialog.
                PlayerPrefs.SetInt("YinSi", 1);
                HideDialog();

                RefuseButton.onClick.RemoveAllListeners();
                AcceptButton.onClick.RemoveAllListeners();
            });
        }
        else
        {
            AcceptButton.onClick.AddListener(() =>
            {
                HideDialog();
                // The caller's action runs before the key is written, so if it throws, "YinSi"
                // stays unset and the listeners are not cleared.
                OnAccept();
                PlayerPrefs.SetInt("YinSi", 1);
                RefuseButton.onClick.RemoveAllListeners();
                AcceptButton.onClick.RemoveAllListeners();
            });
        }
       
    }

    void HideDialog()
    {
        Dialog.SetActive(false);
        if (bg != null) bg.SetActive(false);
    }

    void ShowContent()
    {
        Content.SetActive(true);
    }

    void OnReturn()
    {
        Content.SetActive(false);
    }
    /// <summary>
    /// Opens the content panel directly, hiding the dialog and background without touching the
    /// button listeners.
    /// </summary>
    public void ShowContentInGame()
    {
        if (bg != null) bg.SetActive(false);
        Dialog.SetActive(false);
        Content.SetActive(true);
    }
}
