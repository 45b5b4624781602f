// Stand-in for the engine's audio: clips hold no sound, and a source plays nothing but records each clip it was asked to play.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			EngineHost.PlayedClips.Add(clip);
		}
	}
}
