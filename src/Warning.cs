/*
 * Shows the landscape or portrait warning panel by comparing the screen's width and height, then
 * deactivates its own GameObject after 2.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Warning : MonoBehaviour {
    public GameObject warningLand;
    public GameObject warningPort;
    public Text ruanzhu_text;
    public Text gongsi_text;

    void Start () {
        // A square screen fails this test, so it gets the portrait panel.
        if (Screen.width > Screen.height)
        {
            warningLand.SetActive(true);
            warningPort.SetActive(false);
        }
        else
        {
            warningLand.SetActive(false);
            warningPort.SetActive(true);
        }

        StartCoroutine(delayHide());
    }
	
	void Update () {
		
	}

    IEnumerator delayHide()
    {
        // The delay counts scaled time, so a zero Time.timeScale keeps the panel visible.
        yield return new WaitForSeconds(2.5f);
        this.gameObject.SetActive(false);
    }
}
