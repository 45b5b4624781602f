/*
 * On wake, activates the UIRoot's object and fixes its manual height at 1133.
 */
using UnityEngine;

[RequireComponent(typeof(UIRoot))]
public class NGUIResolutionManager : MonoBehaviour {

	public NGUIResolutionManager() {
	}

	private void Awake() {
		UIRoot uiRoot = GetComponent<UIRoot>();
		uiRoot.gameObject.SetActive(true);
		uiRoot.manualHeight = 1133;
	}
}
