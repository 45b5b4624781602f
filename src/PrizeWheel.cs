/*
 * Runs a spinning prize wheel. Awake builds one colored slice, divider line and prize label per
 * PrizeData entry, with each entry taking an equal share of 360 degrees. A spin picks the winner
 * first, either by weighted chance or forced to the first Food entry. It then turns the
 * Rigidbody2D four full turns plus that prize's offset, with eased motion. Next it pays the prize
 * into SaveData and waits for the money popup to close. Finally it rolls new values for all
 * prizes. Idle light loops and the spin light loop share the same light Images, so each start of
 * one set first stops the other.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class PrizeWheel : MonoBehaviour
{
	[System.Serializable]
	public class PrizeData
	{
		public PrizeType  type;
		[SerializeField]
		private int
			minValue;
		[SerializeField]
		private int
			maxValue = -1; // if maxvalue is greater then minvalue, make the minValue the
		// lowest possible value in the spin
		[SerializeField]
		private int
			valueSteps = 1;

		public string name;
		public Sprite sprite;

		[System.NonSerialized]
		public PrizeObject prizeObject;
		//the weighting of this prize, is used to determin it's chance of appearing randomly
		//suggested numbering is to have the weighting add up to equal 100 accross the prizes
		public float weighting;

		[HideInInspector]
		public bool getNewValue;

		/// <summary>
		/// The value is rolled only when getNewValue is set and then cached. Repeated reads, such
		/// as the label, the popup and the SaveData increment, therefore all see the same number.
		/// </summary>
		public int Value
		{
			get
			{
				if (getNewValue)
				{
					getNewValue = false;

					if (maxValue > minValue)
					{
						// With min 10, max 50 and steps 10, stepCount is 4. The int Range(0, 5)
						// gives 0 to 4, so the value is one of 10, 20, 30, 40 or 50.
						int stepCount = (maxValue - minValue) / valueSteps;
						stepCount = UnityEngine.Random.Range(0, stepCount + 1);

						m_value = (stepCount * valueSteps) + minValue;
					}
					else
					{
						m_value = minValue;
					}
				}

				return m_value;
			}
		}

		private int m_value;
	}

	public enum PrizeType
	{
		Hammer,
		Gems,
		Coins,
		Food,
		Toy,
		SuperFood,
		SuperToy,
		Shield,
		Jackpot,
		Boost
	}

	[SerializeField]
	private GameObject
		lightsParent;

	[SerializeField]
	private
		Sprite
			whiteLight;

	[SerializeField]
	private
		Sprite
			yellowLight;

	[SerializeField]
	private
		Gradient
			gradient;

	[SerializeField]
	private
		Button
			spinButton;

	[SerializeField]
	private int
		whichIndex;

	[SerializeField]
	private
		RectTransform
			rectTransform;

	[SerializeField]
	private List<PrizeData>
		prizeData;

	[SerializeField]
	private
		PrizeObject
			prizeObjectTemplate;

	[SerializeField]
	private
		GameObject
			prizeLine;

	[SerializeField]
	private GameObject
		prizeCirclePiece;

	[SerializeField]
	private GameObject
		leftLight;

	[SerializeField]
	private GameObject
		rightLight;

	/// <summary>
	/// Stays set after a forced spin, so every later spin also lands on the first Food entry. It is
	/// cleared only when no Food entry exists.
	/// </summary>
	private bool
		isPrizeRigged = false;

	private List<Image> allLights = new List<Image>();

	private List<Image> allCirclePieces = new List<Image>();

	public MoneyGainPopUp moneyPopUp;

	[HideInInspector]
	public bool spinning = false;

	private Rigidbody2D rBody;

	private IEnumerator lightSequence;

	/// <summary>
	/// Computes 6t^5 - 15t^4 + 10t^3. It maps 0 to 0, 0.5 to 0.5 and 1 to 1, with zero speed and
	/// acceleration at both ends, so the spin eases in and out.
	/// </summary>
	public static float SmootherStep(float t)
	{
		return t * t * t * (t * (6 * t - 15) + 10);
	}


	private int howMany
	{
		get { return prizeData.Count; }
	}

	/// <summary>
	/// Half a slice. With 8 prizes the slice is 45 degrees, so slices and lines start at 22.5, 67.5
	/// and so on, midway between prize labels set at 0, 45 and 90.
	/// </summary>
	private float startRotation
	{
		get { return rotationIteration / 2; }
	}

	private float rotationIteration
	{
		get { return 360f / howMany; }
	}

	public void ClosePopUp()
	{

		if (!spinning)
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Disabling stops the spin's coroutine, so the wheel is left ready for a new spin as the spin's
	/// end would leave it.
	/// </summary>
	private void OnDisable()
	{
		spinning = false;
		spinButton.interactable = true;
		leftLight.SetActive(true);
		rightLight.SetActive(true);
	}

	private void Awake()
	{
		// Awake runs before OnEnable. The light list and the slices built here therefore exist by
		// the time the idle light loops start.
		rBody = GetComponent<Rigidbody2D>();
		lightsParent.transform.GetComponentsInChildren<Image>().ToList()
			.ForEach(delegate(Image img) { allLights.Add(img); });
		initialSetUp();
	}

	private void OnEnable()
	{
		StartCoroutine(SwitchLights());
		StartCoroutine(SwitchOutsideLights());
	}

	public void SpinButtonClick()
	{
		if (!spinning)
		{
			spinButton.interactable = false;
			// Stops the idle light loops so they do not overwrite the sprites that the spin
			// sequence sets.
			StopAllCoroutines();
			lightSequence = LightSpinSequence();
			StartCoroutine(lightSequence);
			StartCoroutine(StartSpinning());
		}
	}

	public void SetRiggedPrize(bool rigged)
	{
		Debug.Log("PrizeWheel:: SetRiggedPrize");
		isPrizeRigged = rigged;
	}

	private IEnumerator SwitchOutsideLights()
	{
		int index = 1;
		while (true)
		{
			for (int i = 0; i < allLights.Count; i++)
			{
				// Alternates yellow and white between neighbouring lights. Adding index flips the
				// whole pattern each second; with index 1, light 0 is yellow and light 1 is white.
				allLights[i].sprite = (i + 1 + index) % 2 != 1 ? yellowLight : whiteLight;
			}
			index++;

			yield return new WaitForSeconds(1f);
		}
	}

	private IEnumerator SwitchLights()
	{
		int index = 0;
		while (true)
		{
			if (allCirclePieces.Count == 0)
				yield break;

			// Wraps the index so the single lit highlight cycles through the slices, 0.1 seconds
			// each.
			index %= allCirclePieces.Count;

			allCirclePieces.ElementAt(index).gameObject.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			allCirclePieces.ElementAt(index).gameObject.SetActive(false);
			index++;
		}
	}

	private IEnumerator LightSpinSequence()
	{
		foreach (var light in allLights)
		{
			light.sprite = whiteLight;
		}

		while (true)
		{
			// Runs from the last light to the first, lighting one at a time, until StartSpinning
			// stops it.
			for (int i = allLights.Count - 1; i > -1; i--)
			{
				allLights[i].sprite = yellowLight;
				yield return new WaitForSeconds(0.1f);
				allLights[i].sprite = whiteLight;
			}
		}
	}

	private void initialSetUp()
	{
		//set up our lines
		for (int i = 0; i < howMany; i++)
		{
			// Clones the template under its own parent and switches the clone on. The template
			// object itself is never changed.
			var circlePiece = Instantiate(prizeCirclePiece, prizeCirclePiece.transform.parent)
				.GetComponent<RectTransform>();
			allCirclePieces.Add(circlePiece.GetChild(0).GetComponent<Image>());
			allCirclePieces.Last().gameObject.SetActive(false);

			circlePiece.gameObject.SetActive(true);
			var prizeImage = circlePiece.gameObject.GetComponent<Image>();
			var color = gradient.Evaluate((1f / howMany) * i);

			// The highlight child takes the slice color times 0.8; Unity's Color times float also
			// scales alpha.
			allCirclePieces.Last().color = color * 0.8f;
			prizeImage.color = color;

			prizeImage.fillAmount = 1f / howMany;

			circlePiece.localRotation = Quaternion.Euler(0, 0, startRotation + (i * rotationIteration));
		}



		//set up our outer prizes
		for (int i = 0; i < howMany; i++)
		{
			var data = prizeData[i];

			data.prizeObject = Instantiate(prizeObjectTemplate.gameObject, prizeObjectTemplate.transform.parent)
				.GetComponent<PrizeObject>();

			data.prizeObject.gameObject.SetActive(true);
			data.getNewValue = true;
			data.prizeObject.text.text = data.Value.ToString();
			data.prizeObject.img.sprite = data.sprite;

			// create a Quaternion with rotationIteration & rotationStart
			data.prizeObject.GetComponent<RectTransform>().localRotation =
				Quaternion.Euler(new Vector3(0, 0, rotationIteration * i));

			//create and rotate our lines outside of the wheel so we can draw around the pries
			RectTransform prizeLineChild =
				Instantiate(prizeLine, prizeLine.transform.parent).GetComponent<RectTransform>();

			prizeLineChild.localRotation =
				Quaternion.Euler(new Vector3(0, 0, startRotation + (i * rotationIteration)));

			prizeLineChild.gameObject.SetActive(true);
		}

		Debug.Log("finished setting up prizes");
	}

	// Use this for initialization
	void Start()
	{	
	}

	// Update is called once per frame
	void Update()
	{	
	}

	int GetRandomPrizeIndex()
	{
		if (!isPrizeRigged)
		{
			// The pick is weighted. With weights 50, 30 and 20, the sum is 100, and a roll of 65
			// passes 50 but not 80, so index 1 wins. If all weights are zero, the roll is 0 and
			// index 0 is chosen.
			float weightSum = prizeData.Select(delegate(PrizeData prize) { return prize.weighting; }).Sum();
			float randomResult = Random.Range(0, weightSum);
			float cumulativeChance = 0;

			for (int i = 0; i < prizeData.Count; i++)
			{
				cumulativeChance += prizeData[i].weighting;

				if (randomResult <= cumulativeChance)
				{
					return i;
				}
			}
		}
		else
		{
			for (int i = 0; i < prizeData.Count; i++)
			{
				if (prizeData[i].type == PrizeType.Food)
				{
					return i;
				}
			}

			// No Food entry exists, so forcing is dropped, and this spin falls through to index 0.
			isPrizeRigged = false;
		}

		return 0;
	}

	void ResetPrizesValues()
	{
		for (int i = 0; i < howMany; i++)
		{
			prizeData[i].getNewValue = true;
			prizeData[i].prizeObject.text.text = prizeData[i].Value.ToString();
		}
	}

	IEnumerator StartSpinning()
	{
		spinning = true;
		leftLight.SetActive(false);
		rightLight.SetActive(false);

		whichIndex = GetRandomPrizeIndex();

		float rotationTime = 4f;
		// One full turn per second of spin time, so four turns in total.
		int rotations = (int) rotationTime;
		rectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
		var eulerStart = rectTransform.localRotation.eulerAngles;

		// With 8 prizes and index 3: 1440 + 135 = 1575 degrees, applied as negative (clockwise).
		// Modulo 360, this removes the 135-degree offset used to place prize 3.
		float degreesOfRotation = (rotations * 360) + (rotationIteration * whichIndex);
		float t = 0;

		while (t < rotationTime)
		{
			t += Time.deltaTime;

			// The final frame can push t past rotationTime, so the eased fraction is computed from
			// whatever t reached.
			float smoothT = SmootherStep(t / rotationTime);

			float zRotation = eulerStart.z + (-degreesOfRotation * smoothT);

			rBody.MoveRotation(zRotation);

			yield return null;
		}

		PrizeData prize = prizeData.ElementAt(whichIndex);

		Reward(prize);

		// Cleared before the popup wait, so ClosePopUp can hide the wheel while the popup is still
		// open.
		spinning = false;

		while (moneyPopUp.gameObject.activeInHierarchy)
		{
			yield return null;
		}

		rectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

		// New values are rolled only after the popup closes, so the labels show the won amounts
		// until then.
		ResetPrizesValues();

		spinButton.interactable = true;
		spinButton.gameObject.SetActive(true);

		leftLight.SetActive(true);
		rightLight.SetActive(true);

		if (lightSequence != null)
		{
			StopCoroutine(lightSequence);
			lightSequence = null;
		}

		StartCoroutine(SwitchLights());
		StartCoroutine(SwitchOutsideLights());
	}

	public void Reward(PrizeData prize)
	{
		// Value is read here and again below; the cache keeps it the same for this reward.
		Debug.Log("rewarding user with: " + prize.Value + " " + prize.type);

		if (prize.type != PrizeType.Jackpot)
			moneyPopUp.SetValue(prize.Value, prize.sprite, prize.name);

		switch (prize.type)
		{
			case PrizeType.Hammer:
				SaveData.Hammers += prize.Value;
				break;

			case PrizeType.Gems:
				SaveData.Gems += prize.Value;
				break;

			case PrizeType.Coins:
				SaveData.Coins += prize.Value;
				break;

			case PrizeType.Food:
				SaveData.Food += prize.Value;
				break;

			case PrizeType.Toy:
				SaveData.Toys += prize.Value;
				break;

			case PrizeType.SuperFood:
				SaveData.SuperFood += prize.Value;
				break;

			case PrizeType.SuperToy:
				SaveData.SuperToys += prize.Value;
				break;

			case PrizeType.Shield:
				SaveData.Helmet += prize.Value;
				break;

			case PrizeType.Jackpot:
				moneyPopUp.SetJackpot();
				// Jackpot ignores its own Value and adds a fixed bundle instead: 20 hammers, 2000
				// coins, 3 gems, one super food and one super toy.
				SaveData.Hammers += 20;
				SaveData.Coins += 2000;
				SaveData.Gems += 3;
				SaveData.SuperFood++;
				SaveData.SuperToys++;
				break;

			case PrizeType.Boost:
				SaveData.SuperBoost += prize.Value;
				break;
		}
	}
}
