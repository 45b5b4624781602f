using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a horizontal ScrollRect scrolling without end: the view rests in the middle, and dragging it
/// to either end counts as one step that way and puts it back in the middle.
/// </summary>
public class ScrollLoop : MonoBehaviour
{
	[SerializeField] ScrollRect scrollRect;

	public event Action ScrollLeft;
	public event Action ScrollRight;

	void Awake()
	{
		scrollRect.horizontalNormalizedPosition = 0.5f;
	}

	void Update()
	{
		float position = scrollRect.horizontalNormalizedPosition;
		if (position > 0f && position < 1f)
		{
			return;
		}
		scrollRect.horizontalNormalizedPosition = 0.5f;
		if (position >= 1f)
		{
			ScrollRight?.Invoke();
		}
		else
		{
			ScrollLeft?.Invoke();
		}
	}
}
