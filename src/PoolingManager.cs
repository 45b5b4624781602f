/*
 * Reuses prefab copies: Create pops a deactivated copy from that prefab's stack or instantiates a
 * new one, and Recycle deactivates a copy and pushes it onto the stack keyed by its recorded
 * prefab.
 */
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
		AVManagedGameObject managedObject;
		if (m_Pools.TryGetValue(prefab, out Stack<AVManagedGameObject> pool) && pool.Count > 0)
		{
			managedObject = pool.Pop();
			managedObject.gameObject.SetActive(true);
		}
		else
		{
			managedObject = new AVManagedGameObject(Object.Instantiate(prefab));
			// Recycle uses this recorded prefab to choose the stack, so copies made here return to
			// the right pool.
			managedObject.prefab = prefab;
		}
		managedObject.activeInScene = true;
		return managedObject;
	}

	public static void Recycle(AVManagedGameObject managedObject)
	{
		managedObject.gameObject.SetActive(false);
		managedObject.activeInScene = false;
		if (!m_Pools.TryGetValue(managedObject.prefab, out Stack<AVManagedGameObject> pool))
		{
			// A prefab's stack first appears on its first recycle.
			pool = new Stack<AVManagedGameObject>();
			m_Pools[managedObject.prefab] = pool;
		}
		pool.Push(managedObject);
	}
}
