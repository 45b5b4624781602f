/*
 * Provides a singleton component that loads and unloads lists of AVSmartMaterial, skipping null
 * entries, and asks Unity to free unused assets after unloading.
 */
using System.Collections.Generic;
using UnityEngine;

public class BMXResourceManager : MonoBehaviour
{
	static readonly bool SimulateLoadingInEditor = true;
	
	public List<AVSmartMaterial> NewYorkMaterials = new List<AVSmartMaterial>();
	
	static BMXResourceManager _Instance;
	public static BMXResourceManager Instance
	{
		get
		{
			// Falls back to a scene search when Awake has not yet stored the instance.
			if(_Instance == null)
				_Instance = FindObjectOfType(typeof(BMXResourceManager)) as BMXResourceManager;

			return _Instance;
		}
	}

	public void Awake()
	{
		_Instance = this;
	}

	private void LoadTextureList(List<AVSmartMaterial> texList)
	{
		for(int i = 0; i<texList.Count; i++)
		{ 
			if(texList[i] != null)
				texList[i].Load();
		}
	}

	private void UnloadTextureList(List<AVSmartMaterial> texList)
	{
		// SimulateLoadingInEditor is true, so this branch always runs.
		if(SimulateLoadingInEditor || !IsInEditor())
		{
			for(int i = 0; i<texList.Count; i++)
			{ 
				if(texList[i] != null)
					texList[i].Unload();
			}
		
			Resources.UnloadUnusedAssets();
		}
	}

	private bool IsInEditor()
	{
		return false;
	}

	private void OnApplicationQuit()
	{
	}
}
