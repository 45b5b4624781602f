// Stand-in for the engine's immediate-mode GUI: controls draw nothing; the host's GUI pass names the control clicked and reads the labels drawn.
namespace UnityEngine
{
	public static class GUI
	{
		internal static string clicked;

		public static bool changed { get; set; }

		public static void Label(Rect position, string text)
		{
			EngineHost.Labels.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			return Click(text);
		}

		/// <summary>True for the first control showing the text the host clicked in this pass.</summary>
		internal static bool Click(string text)
		{
			if (clicked == null || clicked != text)
			{
				return false;
			}
			clicked = null;
			return true;
		}
	}

	public static class GUILayout
	{
		public static bool Button(GUIContent content)
		{
			return GUI.Click(content.text);
		}

		public static int SelectionGrid(int selected, GUIContent[] texts, int xCount, GUIStyle style)
		{
			for (int i = 0; i < texts.Length; i++)
			{
				if (GUI.Click(texts[i].text))
				{
					GUI.changed = true;
					return i;
				}
			}
			return selected;
		}
	}

	public enum FocusType
	{
		Passive
	}

	public static class GUIUtility
	{
		internal static int lastControlID;

		public static int GetControlID(FocusType focus)
		{
			return ++lastControlID;
		}
	}

	public enum EventType
	{
		MouseUp,
		Repaint
	}

	public sealed class Event
	{
		internal EventType type;

		public static Event current { get; internal set; }

		public EventType GetTypeForControl(int controlID)
		{
			return type;
		}
	}

	public class GUIContent
	{
		internal readonly string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyle
	{
	}
}
