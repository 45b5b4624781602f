/*
 * Shows which power-up is running and how much of it is left, as a row of bar segments. The caller
 * passes the type and a remaining fraction.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerBar : MonoBehaviour
{
	public enum PowerType
	{
		Magnet,
		Shield,
		DoubleJump,
		X2
	}
	
	public GameObject[] bars;
	
	public GameObject Magnet;
	public GameObject Shield;
	public GameObject DoubleJump;
	public GameObject X2;
	
	public void SetValues(PowerType type, float value)
	{
		// All four icons are hidden first, so only the one matching the type is left showing.
		Magnet.SetActive(false);
		Shield.SetActive(false);
		DoubleJump.SetActive(false);
		X2.SetActive(false);
		
		switch (type)
		{
		case PowerType.Magnet:
			Magnet.SetActive(true);
			break;
		case PowerType.Shield:
			Shield.SetActive(true);
			break;
		case PowerType.DoubleJump:
			DoubleJump.SetActive(true);
			break;
		case PowerType.X2:
			X2.SetActive(true);
			break;
		}
		
		// A used-up power hides the whole bar and leaves the segments as they were.
		if (value <= 0.0f)
		{
			gameObject.SetActive(false);
			return ;
		}
		else
		{
			gameObject.SetActive (true);
		}
		
		for (int i = 0; i < bars.Length; i++)
		{
			// Segment i is lit while i/length is below value. With 5 segments and value 0.5, the
			// thresholds 0, 0.2 and 0.4 pass, so 3 segments show.
			float critValue = (float)i / (float)bars.Length;
			
			if (critValue < value)
			{
				bars [i].SetActive(true);
			}
			else
			{
				bars [i].SetActive(false);
			}
		}
	}
}
