/*
 * Highlights one dot at a time from a static list the dots share. The first dot to wake creates
 * the list, hooks the static move methods to the scroll loop's events and starts highlighted;
 * later dots start unhighlighted. Moves wrap around either end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NavigationDots : MonoBehaviour 
{
	[SerializeField] private GameObject innerDot;

	private Vector2 startSize;
	private float startWidth;
	private RectTransform rectTransform;

	public static List<NavigationDots> Dots = null;
	static int currentPosition; 

	[SerializeField] ScrollLoop scrollLoop;

	void Awake () 
	{
		rectTransform = GetComponent<RectTransform> ();
		startSize = rectTransform.sizeDelta;
		startWidth = startSize.x;

		//FIRST DOT - SET THINGS
		if (Dots == null) 
		{
			Dots = new List<NavigationDots> ();

			scrollLoop.ScrollLeft += MoveLeft;
			scrollLoop.ScrollRight += MoveRight;

			ChangeSize (true);
		} 
		//OTHERS SETUP
		else 
		{
			innerDot.SetActive (false);
			ChangeSize (false);
		}			
			
		// Dots join in wake order, and that order is the one the moves step through.
		Dots.Add (this);
	}

	void OnDestroy ()
	{
		// The list goes with the scene's dots, so a reloaded scene's first dot sets it up again.
		Dots = null;
		currentPosition = 0;
	}

	public static void MoveLeft ()
	{
		Dots [currentPosition].innerDot.SetActive (false);
		Dots [currentPosition].ChangeSize (false);

		// C# % keeps the sign, so from 0 with 4 dots this gives -1, which the next step turns into
		// 3.
		currentPosition = (currentPosition - 1) % Dots.Count;
		if (currentPosition < 0) {
			currentPosition = currentPosition + Dots.Count;
		}

		Dots [currentPosition].innerDot.SetActive (true);
		Dots [currentPosition].ChangeSize (true);
	}

	public static void MoveRight ()
	{
		Dots [currentPosition].innerDot.SetActive (false);
		Dots [currentPosition].ChangeSize (false);

		currentPosition = (currentPosition + 1) % Dots.Count;

		Dots [currentPosition].innerDot.SetActive (true);
		Dots [currentPosition].ChangeSize (true);
	}

	/// <summary>
	/// Only the height changes, 60 when highlighted and 50 otherwise, while the width stays as laid
	/// out.
	/// </summary>
	void ChangeSize (bool active)
	{
		if(!active)
		{
			startSize.y = 50;
		}
		else
		{
			startSize.y = 60;
		}

		rectTransform.sizeDelta = startSize;
	}
}
