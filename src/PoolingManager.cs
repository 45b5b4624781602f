using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the recycled copies of each prefab, inactive, until Create asks for one again.
/// </summary>
public static class PoolingManager
{
	static readonly Dictionary<GameObject, Stack<AVManagedGameObject>> m_Pools = new Dictionary<GameObject, Stack<AVManagedGameObject>>();

	public static AVManagedGameObject Create(GameObject prefab)
	{
		AVManagedGameObject obj;
		// Pools are keyed by the prefab reference itself.
		if (m_Pools.TryGetValue(prefab, out Stack<AVManagedGameObject> pool) && pool.Count > 0)
		{
			obj = pool.Pop();
			obj.gameObject.SetActive(true);
		}
		else
		{
			// A new copy remembers its prefab so that Recycle can find its pool.
			obj = new AVManagedGameObject(Object.Instantiate(prefab));
			obj.prefab = prefab;
		}
		obj.activeInScene = true;
		return obj;
	}

	public static void Recycle(AVManagedGameObject obj)
	{
		// Nothing stops the same object from being recycled twice. It is then pushed twice, and
		// Create can hand it out twice.
		obj.gameObject.SetActive(false);
		obj.activeInScene = false;
		if (!m_Pools.TryGetValue(obj.prefab, out Stack<AVManagedGameObject> pool))
		{
			pool = new Stack<AVManagedGameObject>();
			m_Pools[obj.prefab] = pool;
		}
		// The last copy recycled is the first one handed out.
		pool.Push(obj);
	}
}
