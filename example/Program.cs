/*
 * Scripts one pass through the main menu against EngineHost: it poses as Android, builds the
 * menu's components and a prize wheel, and advances frames between steps so time-based code can
 * run. Each menu is cleared back to the main menu before the next one opens, so only one menu sits
 * above it on NMenuManager's stack at a time. The pass ends by counting the Java calls the host
 * recorded, grouped by class and method.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the main menu: builds the scene's objects, runs the player loop, opens
/// each menu as its buttons do, spins the prize wheel once, then pauses and quits the application.
/// </summary>
public static class Program
{
	public static void Main()
	{
		EngineHost.Reset();
		// Android sends CytarenSdk and the other platform checks down their native-plugin
		// branches.
		EngineHost.Platform = RuntimePlatform.Android;
		// -1 is what PluginInterface's base version reports when the game was not opened from a
		// notification.
		EngineHost.SetJavaReturn("FromNotification", -1);

		Step("The main menu's objects are built");
		EngineHost.Build<CytarenSdk>();
		EngineHost.Build<AVMsgBox>();
		EngineHost.Build<TransManager>();
		EngineHost.Build<ShowNotification>();
		EngineHost.Build<UmengAndroidLifeCycleCallBack>();
		EngineHost.Build<GameAudioController>();
		EngineHost.Build<MenuCharacterSelect>();
		EngineHost.Build<DailyTaskManager>();
		NMenuManager menus = EngineHost.Build<NMenuManager>();
		PrizeWheel wheel = BuildPrizeWheel();
		Step("The main menu runs for three seconds");
		Run(3f);

		Step("The awards menu");
		menus.DisplayAwardsMenu();
		Run(1f);
		menus.ClearToMainMenu();
		Step("The missions menu");
		menus.DisplayMissionsMenu();
		Run(1f);
		menus.ClearToMainMenu();
		Step("The treasure-hunt menu");
		menus.DisplayTreasureHuntMenu();
		Run(1f);
		menus.ClearToMainMenu();

		Step("The prize wheel spins once");
		wheel.gameObject.SetActive(true);
		wheel.SpinButtonClick();
		// Ten seconds is 300 frames of 1/30 s for the spin to run its course.
		Run(10f);
		Console.WriteLine("Coins " + SaveData.Coins + ", gems " + SaveData.Gems + ", food " + SaveData.Food);

		Step("The application is paused, resumed and quit");
		EngineHost.SendMessageToAll("OnApplicationPause", true);
		EngineHost.SendMessageToAll("OnApplicationPause", false);
		EngineHost.SendMessageToAll("OnApplicationQuit");

		Step("Calls to the device's Java side");
		// GroupBy keeps the order in which each Class.Method key first appears, and Count gives
		// the number of calls under it.
		foreach (var calls in EngineHost.JavaCalls.GroupBy(call => call.Class + "." + call.Method))
		{
			Console.WriteLine(calls.Key + ": " + calls.Count());
		}
	}

	static void Step(string what)
	{
		Console.WriteLine("== " + what);
	}

	static void Run(float seconds)
	{
		// Frames are counted at 30 a second and truncated, so 3 s gives 90 frames, 1 s gives 30
		// and 10 s gives 300.
		EngineHost.RunFrames((int)(seconds * 30), 1f / 30f);
	}

	/// <summary>
	/// The wheel as the scene holds it: its prize list, lights, a piece with its highlight, and the
	/// hidden templates it copies in Awake.
	/// </summary>
	static PrizeWheel BuildPrizeWheel()
	{
		PrizeWheel wheel = EngineHost.Build<PrizeWheel>();
		// Deactivated at once so the fields below are in place before anything activates the
		// wheel.
		wheel.gameObject.SetActive(false);
		wheel.gameObject.AddComponent<Rigidbody2D>();
		Set(wheel, "rectTransform", wheel.transform);
		Set(wheel, "prizeData", new[]
		{
			"{\"type\":1,\"minValue\":2,\"weighting\":20}",
			"{\"type\":2,\"minValue\":100,\"maxValue\":500,\"valueSteps\":100,\"weighting\":40}",
			"{\"type\":3,\"minValue\":5,\"weighting\":30}",
			"{\"type\":8,\"minValue\":1,\"weighting\":10}",
		}.Select(JsonUtility.FromJson<PrizeWheel.PrizeData>).ToList());
		for (int i = 0; i < 4; i++)
		{
			new GameObject("light" + i).AddComponent<Image>().transform.SetParent(Get<GameObject>(wheel, "lightsParent").transform, false);
		}
		GameObject piece = Get<GameObject>(wheel, "prizeCirclePiece");
		piece.AddComponent<Image>();
		new GameObject("highlight").AddComponent<Image>().transform.SetParent(piece.transform, false);
		piece.SetActive(false);
		Get<GameObject>(wheel, "prizeLine").SetActive(false);
		Get<PrizeObject>(wheel, "prizeObjectTemplate").gameObject.SetActive(false);
		wheel.moneyPopUp.gameObject.SetActive(false);
		// The returned copy carries every field set above, and the original stays inactive in the
		// scene.
		PrizeWheel copy = UnityEngine.Object.Instantiate(wheel);
		copy.gameObject.SetActive(false);
		return copy;
	}

	static FieldInfo Field(object target, string name)
	{
		// GetField searches the runtime type's own public and non-public instance fields and
		// returns null when none matches, so a misspelt name makes Get or Set throw, and private
		// fields declared on a base class are not found.
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
	}

	static T Get<T>(object target, string name)
	{
		return (T)Field(target, name).GetValue(target);
	}

	static void Set(object target, string name, object value)
	{
		Field(target, name).SetValue(target, value);
	}
}
