// Stand-in for the engine's audio: clips hold no sound, and a source plays nothing but records each clip it was asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		internal static readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}

		internal static void Reset()
		{
			played.Clear();
		}
	}
}
