// Stand-in for the engine's GameObject: a named node holding components, with the engine's activity and lifecycle rules.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		/// <summary>Every object of the running scene, in creation order; prefabs are not in it.</summary>
		internal static readonly List<GameObject> live = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal readonly RectTransform rect;
		internal bool inScene;

		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
			live.Add(this);
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			// Every object here gets a RectTransform as its transform, where a GameObject made
			// with new in Unity gets a plain Transform; a check for RectTransform finds one on all
			// objects.
			rect = new RectTransform { gameObject = this };
			components.Add(rect);
		}

		public Transform transform
		{
			get { return rect; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (rect.parent == null || rect.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
			{
				return;
			}
			GameObject[] tree = rect.SelfAndDescendants().ToArray();
			bool[] before = tree.Select(go => go.activeInHierarchy).ToArray();
			activeSelf = value;
			for (int i = 0; i < tree.Length; i++)
			{
				if (!tree[i].inScene || before[i] == tree[i].activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in tree[i].components.ToArray())
				{
					if (before[i])
					{
						c.OnDeactivated();
					}
					else
					{
						c.OnActivated();
					}
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Adds the component, and first each component its [RequireComponent] names that is missing.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(require.required) == null)
				{
					AddComponent(require.required);
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (inScene && activeInHierarchy)
			{
				c.OnActivated();
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type)
		{
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return rect.SelfAndDescendants()
				.Where(go => includeInactive || go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<T>())
				.ToArray();
		}

		/// <summary>Puts a tree built outside the scene into it, running Awake and OnEnable as the engine does.</summary>
		internal void EnterScene()
		{
			GameObject[] tree = rect.SelfAndDescendants().ToArray();
			foreach (GameObject go in tree)
			{
				go.inScene = true;
				live.Add(go);
			}
			foreach (GameObject go in tree)
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components.ToArray())
					{
						c.OnActivated();
					}
				}
			}
		}

		internal void RemoveComponent(Component c)
		{
			if (inScene && activeInHierarchy)
			{
				c.OnDeactivated();
			}
			c.OnDestroyed();
			components.Remove(c);
		}

		internal void DestroyTree()
		{
			foreach (GameObject go in rect.SelfAndDescendants().Reverse().ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (go.inScene && go.activeInHierarchy)
					{
						c.OnDeactivated();
					}
					c.OnDestroyed();
				}
				go.destroyed = true;
				live.Remove(go);
			}
			rect.SetParent(null, false);
		}
	}
}
