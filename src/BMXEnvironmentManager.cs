using System.Collections.Generic;
using UnityEngine;

public class BMXEnvironmentManager : MonoBehaviour
{
	public static BMXEnvironmentManager Instance;

	/// <summary>
	/// Every BMXEnvironmentAssetData adds itself here when it is made.
	/// </summary>
	public List<BMXEnvironmentAssetData> AssetData = new List<BMXEnvironmentAssetData>();

	void Awake()
	{
		Instance = this;
		BMXEnvironmentSet.Create();
	}

	void Start()
	{
		for (int i = 0; i < AssetData.Count; i++)
		{
			AssetData[i].Load();
		}
	}
}
