// Stand-in for the engine's UI (UnityEngine.UI, UnityEngine.Events, TextMeshPro): components that keep their state for the host to read.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	[Serializable]
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		[SerializeField] float m_FillAmount = 1f;

		public Sprite sprite;
		public bool fillClockwise = true;

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = Mathf.Clamp01(value); }
		}
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		[SerializeField] Image m_Image;

		public UnityEvent onClick = new UnityEvent();
		public bool interactable = true;

		/// <summary>The button's target graphic: the Image beside it unless another was set.</summary>
		public Image image
		{
			get { return m_Image ? m_Image : GetComponent<Image>(); }
			set { m_Image = value; }
		}
	}

	public class ScrollRect : Behaviour
	{
		/// <summary>
		/// Plain fields here that move nothing; in Unity, setting them scrolls the content.
		/// </summary>
		public float horizontalNormalizedPosition;
		public float verticalNormalizedPosition;
	}

	public class CanvasScaler : Behaviour
	{
		public Vector2 referenceResolution = new Vector2(800f, 600f);
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.UI.Graphic
	{
		public string text = "";
	}
}
