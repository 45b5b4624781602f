// Stands in for the iTween library: MoveBy and MoveTo add a tween to the object that moves it over frames, eased and looped as its hash asks.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>Seconds one pass of a tween takes when its hash gives no "time".</summary>
	const float Duration = 1f;

	Vector3 from;
	Vector3 to;
	float duration = Duration;
	bool local;
	float delay;
	bool easeInOutExpo;
	bool pingPong;
	float elapsed;

	/// <summary>Pairs the arguments up as key, value, key, value.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>Moves the object by "x" from where it stands, after "delay" seconds.</summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = tween.from + new Vector3(Number(args, "x"), 0f, 0f);
		tween.delay = Number(args, "delay");
		tween.easeInOutExpo = "easeInOutExpo".Equals(args["easeType"]);
		tween.pingPong = "pingPong".Equals(args["loopType"]);
	}

	/// <summary>Moves the object to "position" over "time" seconds, in its parent's space when "islocal" is true.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.local = true.Equals(args["islocal"]);
		tween.from = tween.local ? target.transform.localPosition : target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = args["time"] == null ? Duration : Number(args, "time");
		tween.easeInOutExpo = "easeInOutExpo".Equals(args["easeType"]);
	}

	static float Number(Hashtable args, string key)
	{
		return args[key] == null ? 0f : Convert.ToSingle(args[key]);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		float t = (elapsed - delay) / duration;
		if (!pingPong && t >= 1f)
		{
			Place(to);
			Destroy(this);
			return;
		}
		t = pingPong ? Mathf.PingPong(t, 1f) : t;
		Place(Vector3.Lerp(from, to, easeInOutExpo ? EaseInOutExpo(t) : t));
	}

	void Place(Vector3 position)
	{
		if (local)
		{
			transform.localPosition = position;
		}
		else
		{
			transform.position = position;
		}
	}

	static float EaseInOutExpo(float t)
	{
		if (t <= 0f || t >= 1f)
		{
			return Mathf.Clamp01(t);
		}
		return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : (2f - (float)Math.Pow(2, 10 - 20 * t)) / 2f;
	}
}
