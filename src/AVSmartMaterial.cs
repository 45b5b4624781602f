using UnityEngine;

/// <summary>
/// A texture held only between Load and Unload, so it takes no memory while its theme is not shown.
/// </summary>
[System.Serializable]
public class AVSmartMaterial
{
	public string TexturePath;

	private Texture m_Texture;

	public void Load()
	{
		m_Texture = Resources.Load(TexturePath, typeof(Texture)) as Texture;
	}

	public void Unload()
	{
		if (m_Texture != null)
		{
			Resources.UnloadAsset(m_Texture);
			m_Texture = null;
		}
	}
}
