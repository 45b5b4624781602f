// The stand-in engine's host side, which the engine never shows a script: the player loop, device settings,
// what the engine recorded, and building objects as a scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		/// <summary>Every line written through Debug, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static int QuitRequests;

		public static RuntimePlatform Platform { set { Application.platform = value; } }
		public static SystemLanguage Language { set { Application.systemLanguage = value; } }
		public static NetworkReachability Network { set { Application.internetReachability = value; } }
		public static string Identifier { set { Application.identifier = value; } }
		public static Camera MainCamera { set { Camera.main = value; } }

		/// <summary>Empties the scene and puts the device and the clock back to a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.live.ToArray())
			{
				go.destroyed = true;
			}
			GameObject.live.Clear();
			PlayerPrefs.DeleteAll();
			Resources.Clear();
			Input.keysDown.Clear();
			Log.Clear();
			OpenedUrls.Clear();
			QuitRequests = 0;
			Time.timeAsDouble = Time.unscaledAsDouble = Time.realtimeAsDouble = 0;
			Time.deltaTime = Time.unscaledDeltaTime = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Application.platform = RuntimePlatform.WindowsEditor;
			Application.systemLanguage = SystemLanguage.English;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application.identifier = "com.example.runner";
			Camera.main = null;
			SetScreen(1080, 1920, 320f);
			Random.InitState(0);
			ResetRendering();
			ResetJava();
			ResetAudio();
		}

		public static void SetScreen(int width, int height, float dpi)
		{
			Screen.width = width;
			Screen.height = height;
			Screen.dpi = dpi;
		}

		/// <summary>Holds the key down for the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		/// <summary>Runs the player loop: Start before a script's first Update, Update, coroutines, then end-of-frame waits.</summary>
		public static void RunFrames(int count, float deltaTime = 1f / 60f)
		{
			for (int frame = 0; frame < count; frame++)
			{
				Time.frameCount++;
				Time.deltaTime = deltaTime * Time.timeScale;
				Time.unscaledDeltaTime = deltaTime;
				Time.timeAsDouble += Time.deltaTime;
				Time.unscaledAsDouble += deltaTime;
				Time.realtimeAsDouble += deltaTime;
				foreach (MonoBehaviour script in LiveScripts())
				{
					if (!script.started && Runs(script))
					{
						script.started = true;
						script.Run("Start");
					}
				}
				foreach (MonoBehaviour script in LiveScripts())
				{
					if (script.started && Runs(script))
					{
						script.Call("Update");
					}
				}
				StepCoroutines(false);
				StepCoroutines(true);
				Input.keysDown.Clear();
			}
		}

		/// <summary>Sends a message, such as OnApplicationPause or OnApplicationQuit, to every live script.</summary>
		public static void SendMessageToAll(string methodName, params object[] args)
		{
			foreach (MonoBehaviour script in LiveScripts())
			{
				if (Runs(script))
				{
					script.Call(methodName, args);
				}
			}
		}

		static MonoBehaviour[] LiveScripts()
		{
			return GameObject.live.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Runs(MonoBehaviour script)
		{
			return script && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (MonoBehaviour script in GameObject.live.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray())
			{
				foreach (Coroutine coroutine in script.coroutines.ToArray())
				{
					coroutine.Step(endOfFrame);
				}
			}
		}

		/// <summary>
		/// Builds a GameObject with a T as a scene would: its empty serialized references (public or
		/// [SerializeField] fields of engine-object types, nested [Serializable] classes, empty slots of
		/// arrays already sized) are filled with blank child objects, strings, arrays and lists left
		/// null read back empty, then Awake and OnEnable run.
		/// </summary>
		public static T Build<T>(string name = null) where T : Component
		{
			var go = new GameObject(name ?? typeof(T).Name, false);
			T component = (T)AddUnwoken(go, typeof(T), new List<Type>());
			go.EnterScene();
			return component;
		}

		static Component AddUnwoken(GameObject go, Type type, List<Type> path)
		{
			if (type == typeof(Button) && go.GetComponent<Image>() == null)
			{
				AddUnwoken(go, typeof(Image), path);
			}
			Component component = go.GetComponent(type);
			if (component == null || type.IsSubclassOf(typeof(MonoBehaviour)))
			{
				component = go.AddComponent(type);
			}
			path.Add(type);
			Fill(component, go, path);
			path.RemoveAt(path.Count - 1);
			return component;
		}

		static void Fill(object target, GameObject owner, List<Type> path)
		{
			if (path.Count > 4)
			{
				return;
			}
			foreach (FieldInfo field in Cloner.SerializedFields(target.GetType()))
			{
				object value = field.GetValue(target);
				Type type = field.FieldType;
				if (value is Array array && !(value is byte[]))
				{
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(Blank(array.GetValue(i), type.GetElementType(), field.Name + i, owner, path), i);
					}
				}
				else
				{
					field.SetValue(target, Blank(value, type, field.Name, owner, path));
				}
			}
		}

		static object Blank(object value, Type type, string name, GameObject owner, List<Type> path)
		{
			if (typeof(Object).IsAssignableFrom(type))
			{
				if (value is Object existing && existing || type.IsAbstract || path.Any(type.IsAssignableFrom))
				{
					return value;
				}
				if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				{
					var child = new GameObject(name, false);
					child.transform.SetParent(owner.transform, false);
					return type == typeof(GameObject) ? child : AddUnwoken(child, type, path);
				}
				var asset = (Object)Activator.CreateInstance(type, true);
				asset.name = name;
				return asset;
			}
			if (value == null && (type == typeof(string) || type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
			{
				return type == typeof(string) ? "" : type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type);
			}
			if (type.IsClass && type != typeof(string) && !type.IsArray && type.IsDefined(typeof(SerializableAttribute), false) && !type.IsGenericType)
			{
				value = value ?? Activator.CreateInstance(type, true);
				Fill(value, owner, path);
			}
			return value;
		}
	}
}
