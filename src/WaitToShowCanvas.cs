/*
 * Shows a canvas 1.8 real seconds after enabling and fades its text in over one second, hiding the
 * canvas again on disable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WaitToShowCanvas : MonoBehaviour
{

	[SerializeField]
	private GameObject canvas;
	[SerializeField]
	private Text txt;

	private void OnEnable()
	{
		StartCoroutine(ShowCanvas());
	}

	private IEnumerator ShowCanvas()
	{
		txt.color = new Color(1f, 1f, 1f, 0f);
		// Realtime wait, so the delay still runs while the game is paused.
		yield return new WaitForSecondsRealtime(1.8f);
		canvas.SetActive(true);

		float elapsed = 0f;
		float TIME_ALLOWED = 1f;
		while (elapsed < TIME_ALLOWED)
		{
			// Unscaled too, so the fade also runs while Time.timeScale is 0.
			elapsed += Time.unscaledDeltaTime;
			float fill = elapsed / TIME_ALLOWED;
			txt.color = new Color(1f, 1f, 1f, fill);
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Disabling also stops the coroutine, so re-enabling starts the full delay and fade again.
	/// </summary>
	private void OnDisable()
	{
		canvas.SetActive(false);
	}

}
