/*
 * Collects incoming strings and shows them as one on-screen text block. Each purchase callback
 * forwards its payload into the same list. Of the buttons drawn, only Clear changes anything, by
 * emptying the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PluginReciver : MonoBehaviour
{
	readonly List<string> messages = new List<string>();
	
	public void Awake()
	{
	}

	public void MessageReceiver(string message)
	{
		messages.Add(message);
	}

	public void OnGUI()
	{
		string label = string.Empty;
		// The label is rebuilt from every stored message on each GUI pass, so it grows with the
		// list until Clear is pressed.
		foreach(string msg in messages)
			label += msg + "\n";
		
		GUI.Label(new Rect(10, 10, (Screen.width - 20), 600), label);

		if (GUI.Button(new Rect(10, 500, 300, 100), "SetUp")) {
		}
		if (GUI.Button(new Rect(10, 600, 300, 100), "RestorePurchases")) {
		}
		if (GUI.Button(new Rect(10, 700, 300, 100), "ConsumableProd")) {
		}
		if (GUI.Button(new Rect(10, 800, 300, 100), "Nonconsumable")) {
		}
		if (GUI.Button(new Rect(10, 900, 300, 100), "Subscription")) {
		}
		if (GUI.Button(new Rect(10, 1000, 300, 100), "Clear")) {
			messages.Clear ();
		}
	}

	public void NonconsumableCallback(string data)
	{
		MessageReceiver (data);
	}

	public void ConsumableCallback(string data)
	{
		MessageReceiver (data);
	}

	public void SubscriptionCallback(string data)
	{
		MessageReceiver (data);
	}
}
