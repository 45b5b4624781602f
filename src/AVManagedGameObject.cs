using UnityEngine;


/// <summary>
/// Classes for handling pool object s.
/// </summary>
public class AVManagedGameObject
{
	private GameObject	m_CachedGameObject;
	private Transform	m_CachedTransform;
	
	// Reference to the prefab used to create another one of these objects, handy
	private GameObject	m_PrefabObjectReference;

	// manage state of things - may be referencing stuff in the scene
	private bool m_ActiveInScene;

	// create the object from an existing gameObject
	public AVManagedGameObject(GameObject gObj)
	{
		// gObj must not be null, because its transform is read here and cached.
		if (m_CachedGameObject == null)
		{
			m_CachedGameObject = gObj;
		}
		if (m_CachedTransform == null)
		{
			m_CachedTransform = m_CachedGameObject.transform;
		}
	}
	
	// get the prefab
	public GameObject prefab
	{
		get { return m_PrefabObjectReference; }
		set { this.m_PrefabObjectReference = value; }
	}

	/// <summary>
	/// This class never changes the flag itself, so pool code has to keep it in step with the
	/// object.
	/// </summary>
	public bool activeInScene
	{
		get { return m_ActiveInScene; }
		set { m_ActiveInScene = value; }
	}
	

	public GameObject gameObject
	{
		get { return m_CachedGameObject; }
	}
	
	/// <summary>
	/// Gets the transform.
	/// </summary>
	/// <value>
	/// The transform of the object
	/// </value>
	public Transform transform
	{
		// Returns the transform cached at construction, which is never refreshed.
		get { return m_CachedTransform; }
	}

	/// <summary>
	/// Gets or sets the object name.
	/// </summary>
	/// <value>
	/// The name of the object.
	/// </value>
	public string name
	{
		// Reads and writes the wrapped GameObject, so renaming here renames the scene object.
		get { return m_CachedGameObject.name; }
		set { m_CachedGameObject.name = value; }
	}

}
