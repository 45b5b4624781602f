// Stand-in for the engine's UnityEngine.Object: names, cloning, destruction and scene look-ups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		internal bool destroyed;

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a;
			bool bNull = !b;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Instantiate(original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			if (original is GameObject go)
			{
				return Cloner.CloneTree(go, parent) as T;
			}
			if (original is Component component)
			{
				GameObject clone = Cloner.CloneTree(component.gameObject, parent);
				return clone.GetComponent(component.GetType()) as T;
			}
			// Other objects get a shallow MemberwiseClone, so their array and list fields stay
			// shared with the original, where Unity copies an asset's serialized data.
			T copy = (T)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (!obj)
			{
				// Unlike Unity, which finishes a destruction after the current frame's updates,
				// this stub runs the deactivation and destruction callbacks and marks the object
				// destroyed at once, so it already tests false on the next line.
				return;
			}
			if (obj is GameObject go)
			{
				go.DestroyTree();
			}
			else if (obj is Component component)
			{
				component.gameObject.RemoveComponent(component);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>
		/// The body is empty: Unity moves the target's root into a scene kept across scene loads,
		/// but here nothing changes.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectOfType(typeof(T)) as T;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.live.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				if (type == typeof(GameObject))
				{
					return go;
				}
				Component found = go.components.FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled));
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Copies a GameObject tree as the engine's Instantiate does: serialized fields are copied, and a
	/// copied reference into the original tree is pointed at the same part of the copy.
	/// </summary>
	internal static class Cloner
	{
		public static GameObject CloneTree(GameObject original, Transform parent)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CopyObjects(original, map);
			clone.name = original.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.ToArray())
			{
				if (pair.Key is Component source && !(source is Transform))
				{
					CopyFields(source, pair.Value, map);
				}
			}
			if (parent != null)
			{
				clone.transform.SetParent(parent, false);
			}
			clone.EnterScene();
			return clone;
		}

		static GameObject CopyObjects(GameObject original, Dictionary<object, object> map)
		{
			var copy = new GameObject(original.name, false);
			copy.activeSelf = original.activeSelf;
			map[original] = copy;
			// Only these five transform values reach the copy, and transforms are skipped in the
			// field copy, where Unity's Instantiate copies the whole transform.
			RectTransform t = original.rect;
			copy.rect.localPosition = t.localPosition;
			copy.rect.localRotation = t.localRotation;
			copy.rect.localScale = t.localScale;
			copy.rect.anchoredPosition = t.anchoredPosition;
			copy.rect.sizeDelta = t.sizeDelta;
			map[t] = copy.rect;
			foreach (Component c in original.components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in t.children)
			{
				GameObject childCopy = CopyObjects(child.gameObject, map);
				childCopy.transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		static void CopyFields(object source, object target, Dictionary<object, object> map)
		{
			foreach (FieldInfo field in SerializedFields(source.GetType()))
			{
				field.SetValue(target, CopyValue(field.GetValue(source), map));
			}
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null)
			{
				return null;
			}
			if (value is Object obj)
			{
				return map.TryGetValue(obj, out object mapped) ? mapped : obj;
			}
			Type type = value.GetType();
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				}
				return copy;
			}
			if (value is IList list && type.IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in list)
				{
					copy.Add(CopyValue(item, map));
				}
				return copy;
			}
			if (type.IsClass && type != typeof(string) && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type))
			{
				object copy = Activator.CreateInstance(type, true);
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}

		/// <summary>
		/// The fields the engine serializes: public ones and [SerializeField] ones, on the type and
		/// its bases up to the engine's own component classes.
		/// </summary>
		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
					{
						continue;
					}
					if (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
					{
						yield return field;
					}
				}
			}
		}
	}
}
