using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Keeps each pet's happiness in the save with the time it was last set; from then it falls by
/// a fixed amount an hour, down to zero.
/// </summary>
public class MenuCharacterSelect : MonoBehaviour
{
	public static MenuCharacterSelect Manager;

	public static bool showAfterEmote;

	private const int PetCount = BMXCharacterBikeIds.LION + 1;
	private const float FullHappiness = 100f;
	private const float DecayPerHour = 2f;

	private void Awake()
	{
		Manager = this;
		// A pet not yet cared for starts full now.
		for (int pet = 0; pet < PetCount; pet++)
		{
			if (!PlayerPrefs.HasKey("PetHappinessSetAt" + pet))
			{
				PlayerPrefs.SetFloat("PetHappiness" + pet, FullHappiness);
				PlayerPrefs.SetString("PetHappinessSetAt" + pet, DateTime.Now.ToString("o"));
			}
		}
	}

	public float[] petHappiness
	{
		get
		{
			float[] happiness = new float[PetCount];
			for (int pet = 0; pet < PetCount; pet++)
			{
				happiness[pet] = Math.Max(0f, PlayerPrefs.GetFloat("PetHappiness" + pet) - DecayPerHour * (float)(DateTime.Now - SetAt(pet)).TotalHours);
			}
			return happiness;
		}
	}

	public DateTime HappinessAtDateTime(int pet, float level)
	{
		return SetAt(pet).AddHours((PlayerPrefs.GetFloat("PetHappiness" + pet) - level) / DecayPerHour);
	}

	private DateTime SetAt(int pet)
	{
		return DateTime.Parse(PlayerPrefs.GetString("PetHappinessSetAt" + pet), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
	}
}
