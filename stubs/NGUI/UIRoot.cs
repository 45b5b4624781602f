// Stands in for NGUI's UIRoot: the root of an NGUI interface, keeping the design height it scales against.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualHeight;
}
