/*
 * Plays the video-reward clip as a one-shot through the serialized audio source.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	[SerializeField] private AudioSource m_Source;
	[SerializeField] private AudioClip m_VideoReward;

	public void PlayVideoRewardSound()
	{
		m_Source.PlayOneShot(m_VideoReward);
	}
}
