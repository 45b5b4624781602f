// The host side of the stand-in renderer and immediate-mode GUI: the blits made, the temporaries held, GUI passes and their labels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		public sealed record Blit(Texture Source, RenderTexture Destination, Material Material);

		public static readonly List<Blit> Blits = new List<Blit>();
		/// <summary>Temporaries taken by RenderTexture.GetTemporary and not yet released.</summary>
		public static readonly List<RenderTexture> HeldTemporaries = new List<RenderTexture>();
		/// <summary>The labels drawn in the last GUI pass.</summary>
		public static readonly List<string> Labels = new List<string>();

		/// <summary>Runs one GUI pass through onGUI: a repaint, or, given a text, a click on the control showing it.</summary>
		public static void RunGUI(Action onGUI, string click = null)
		{
			Labels.Clear();
			GUI.changed = false;
			GUI.clicked = click;
			GUIUtility.lastControlID = 0;
			Event.current = new Event { type = click == null ? EventType.Repaint : EventType.MouseUp };
			onGUI();
		}

		internal static void ResetRendering()
		{
			Blits.Clear();
			HeldTemporaries.Clear();
			Labels.Clear();
		}
	}
}
