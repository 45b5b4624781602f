/*
 * Wraps a Resources path and the GameObject prefab loaded from it. Load fills the reference,
 * IsLoaded tests it and Unload drops it, while ObjectData logs an error if it is read before
 * loading.
 */
using UnityEngine;

public class BMXCharacterAssetData
{
	public string Path;
	
	private GameObject _ObjectData;
	public GameObject ObjectData
	{
		get
		{
			if (_ObjectData == null)
			{
				Debug.LogError(" Returning a GameObject that hasn't yet been loaded! ["+Path+"]");
			}
			return _ObjectData;
		}
	}
	
	public bool IsLoaded()
	{
		return _ObjectData != null;
	}
	
	public void Load()
	{
		_ObjectData = Resources.Load(Path, typeof(GameObject)) as GameObject;
		if (_ObjectData == null)
		{
			Debug.LogError(" Issue loading GameObject from path: " + Path);
		}
	}
	
	public void Unload()
	{
		_ObjectData = null;
	}
}
