/*
 * Pairs a cell theme with a Resources path and the prefab loaded from it, and registers itself
 * with BMXEnvironmentManager when constructed. Load, Unload and the error-logging ObjectData
 * getter then act as a lazy handle to that GameObject.
 */
using UnityEngine;

// intentionally not serializable
public class BMXEnvironmentAssetData
{
	public enCellTheme Theme;
	
	public string Path;
	
	private GameObject _ObjectData;
	public GameObject ObjectData
	{
		get
		{
			if (_ObjectData == null)
			{
				Debug.LogError("BatmanEnvironmentAssetData.ObjectData_get(): Returning a GameObject that hasn't yet been loaded! ["+Path+"]");
			}
			return _ObjectData;
		}
	}

	public BMXEnvironmentAssetData(enCellTheme theme, string path)
	{
		Theme = theme;
		Path = path;
		
		// Add this asset data to the asset data list in the BMXEnvironmentManager.
		if(!BMXEnvironmentManager.Instance.AssetData.Contains(this))
			BMXEnvironmentManager.Instance.AssetData.Add(this);
	}
	
	public void Load()
	{
		_ObjectData = Resources.Load(Path, typeof(GameObject)) as GameObject;
		if (_ObjectData == null)
		{
			Debug.LogError("BatmanEnvironmentAssetData.Load: Issue loading GameObject from path: " + Path);
		}
	}
	
	public void Unload()
	{
		_ObjectData = null;
	}
}
