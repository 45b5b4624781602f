// Stand-in for the engine's static services: time, application, screen, input, saved preferences, the log, resources and JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeAsDouble;
		internal static double unscaledAsDouble;
		internal static double realtimeAsDouble;

		public static float time { get { return (float)timeAsDouble; } }
		public static float unscaledTime { get { return (float)unscaledAsDouble; } }
		public static float realtimeSinceStartup { get { return (float)realtimeAsDouble; } }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		IPhonePlayer,
		Android
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static SystemLanguage systemLanguage { get; internal set; }
		public static NetworkReachability internetReachability { get; internal set; }
		public static string identifier { get; internal set; }

		/// <summary>Records the request; the host decides what quitting means.</summary>
		public static void Quit()
		{
			EngineHost.QuitRequests++;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			EngineHost.OpenedUrls.Add(url);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static float dpi { get; internal set; }
	}

	public enum KeyCode
	{
		None,
		C = 99
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }

		/// <summary>
		/// Empty here, so values live only in the in-memory dictionary; Unity's Save writes the
		/// preferences to persistent storage.
		/// </summary>
		public static void Save()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Write("Log", message);
		}

		public static void LogError(object message)
		{
			Write("Error", message);
		}

		static void Write(string level, object message)
		{
			string line = level + ": " + message;
			EngineHost.Log.Add(line);
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// Loads the blank placeholder assets kept under the Resources folder beside the build; a path
	/// with no file there gives null.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (loaded.TryGetValue((path, systemTypeInstance), out Object asset))
			{
				return asset;
			}
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(full);
			if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, Path.GetFileName(full) + ".*").Any())
			{
				return null;
			}
			string assetName = Path.GetFileName(path);
			asset = systemTypeInstance == typeof(GameObject) ? new GameObject(assetName, false) : (Object)Activator.CreateInstance(systemTypeInstance, true);
			asset.name = assetName;
			loaded[(path, systemTypeInstance)] = asset;
			return asset;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var entry in loaded.Where(e => e.Value == assetToUnload).ToArray())
			{
				loaded.Remove(entry.Key);
			}
		}

		/// <summary>
		/// Does nothing here and returns nothing; Unity's version returns an AsyncOperation and
		/// frees assets no longer referenced.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		internal static void Clear()
		{
			loaded.Clear();
		}
	}

	/// <summary>Serializes what the engine serializes: public fields and [SerializeField] ones, no properties.</summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldResolver() };

		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json, settings);
		}

		public static string ToJson(object obj, bool prettyPrint = false)
		{
			return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
		}

		class FieldResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				return Cloner.SerializedFields(objectType).Cast<MemberInfo>().ToList();
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				property.Readable = true;
				property.Writable = true;
				return property;
			}
		}
	}
}
