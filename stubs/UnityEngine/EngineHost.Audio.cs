// The host side of the stand-in audio: what the sources were asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		/// <summary>Every clip an AudioSource played, in order.</summary>
		public static readonly List<AudioClip> PlayedClips = new List<AudioClip>();

		internal static void ResetAudio()
		{
			PlayedClips.Clear();
		}
	}
}
