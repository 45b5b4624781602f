/*
 * Makes enough navigation-dot copies for max(screens, 3) dots in all.
 */
using UnityEngine;

public class WhatsNewScroller : MonoBehaviour
{

	[SerializeField]
	private GameObject[] screens;
	[SerializeField]
	private GameObject navigationDotToDuplicate;

	private int minScreens = 3;

	void Start()
	{
		int currentNumberOfScreens = screens.Length;
		int maxScreens = Mathf.Max(currentNumberOfScreens, minScreens);

		// The original dot counts as one. With 2 screens the max is 3, so two copies are made.
		for (int i = 0; i < maxScreens - 1; ++i)
		{
			if (navigationDotToDuplicate != null)
			{
				Instantiate(navigationDotToDuplicate, navigationDotToDuplicate.transform.parent);
			}
		}

	}
}
