using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MoneyGainPopUp : MonoBehaviour
{

    public Text prizeValue;
    public Image img;

    [SerializeField] private Button closeBtn;

    [SerializeField] private GameObject normalWindow;
    [SerializeField] private GameObject jackpotWindow;

    public void SetValue(double value, Sprite sprite, string name)
    {
        prizeValue.text = "x" + value;
        img.sprite = sprite;

        // Both windows are hidden and the earlier show's waits stopped first so only the one passed
        // to WaitToShow appears, with a full five seconds, even when the popup is reused while open.
        StopAllCoroutines();
        normalWindow.SetActive(false);
        jackpotWindow.SetActive(false);
        gameObject.SetActive(true);
        StartCoroutine(WaitToShow(normalWindow));
    }

    private IEnumerator WaitToShow(GameObject window){
        yield return new WaitForSeconds(0.2f);
        window.SetActive(true);
        GameAudioController.PlayPinataExplosion();
        // Each show starts its own five-second auto-close; it ends once the object is inactive,
        // since disabling stops its coroutines, or when the popup is shown again.
        StartCoroutine(CloseSelf());
    }

    public void SetJackpot(){
        StopAllCoroutines();
        normalWindow.SetActive(false);
        jackpotWindow.SetActive(false);
        gameObject.SetActive(true);
        StartCoroutine(WaitToShow(jackpotWindow));
    }

    private IEnumerator CloseSelf(){

        float timer = 0;
        while( gameObject.activeInHierarchy){
            timer +=Time.deltaTime;
            // Closes about 5 seconds after the window appears, 5.2 after SetValue or SetJackpot.
            if (timer >5){
                this.gameObject.SetActive(false);
            }

            yield return null;
        }
    }

    void CloseClick()
    {
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        closeBtn.onClick.AddListener(CloseClick);
    }

    private void OnDisable()
    {
        // Clears the listener added in OnEnable so reopening does not stack CloseClick handlers.
        closeBtn.onClick.RemoveAllListeners();
        normalWindow.SetActive(false);
        jackpotWindow.SetActive(false);
    }
}
