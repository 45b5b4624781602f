// The stand-in engine's host side for audio: what the sources were asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		/// <summary>Every clip an AudioSource played, in order.</summary>
		public static IReadOnlyList<AudioClip> PlayedClips
		{
			get { return AudioSource.played; }
		}
	}
}
