/*
 * Each public method passes Play a selector for one clip, and Play applies it to the controller
 * whose Awake ran last, playing the clip as a one-shot over that controller's source.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the game's sounds through the scene's one controller; with none in the scene they stay
/// silent.
/// </summary>
public class GameAudioController : MonoBehaviour
{
	private static GameAudioController m_Instance;

	[SerializeField] private AudioSource m_Source;
	[SerializeField] private AudioClip m_MissionComplete;
	[SerializeField] private AudioClip m_PinataExplosion;
	[SerializeField] private AudioClip m_StandardUIClick;
	[SerializeField] private AudioClip m_MenuBack;

	private void Awake()
	{
		m_Instance = this;
	}

	public static void PlayMissionComplete()
	{
		Play(controller => controller.m_MissionComplete);
	}

	public static void PlayPinataExplosion()
	{
		Play(controller => controller.m_PinataExplosion);
	}

	public static void PlayStandardUIClick()
	{
		Play(controller => controller.m_StandardUIClick);
	}

	public static void PlayMenuBack()
	{
		Play(controller => controller.m_MenuBack);
	}

	private static void Play(Func<GameAudioController, AudioClip> clip)
	{
		// Unity's bool test on an Object is also false for a destroyed controller, so sounds are
		// skipped then too.
		if (m_Instance)
		{
			m_Instance.m_Source.PlayOneShot(clip(m_Instance));
		}
	}
}
