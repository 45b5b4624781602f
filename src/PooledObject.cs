using UnityEngine;
using System.Collections.Generic;

public class PooledObject : MonoBehaviour
{
	//The prefab that this object is based on
	public	GameObject			prefab;
	
	//Set by the pooling system to determine if this GameObject instance is available
	public bool					Active;							// true means the object IS active
	
	//Disabling the renderer only can be faster than SetActive(false) on mid/old mobile devices
	public bool					DisableRenderers;				// disabl mesh renderers to optimize CPU performance
	
	//List of renderers in the object, used only when the option DisableRenderers is true
	public MeshRenderer[]		Renderers;
	
	//caching
	public GameObject			gameObjCached;
	public Transform			transformCached;
	
	void Awake()
	{
		// Caches are filled only when not preset; if transformCached is assigned but gameObjCached
		// is not, the next line fails.
		if(transformCached == null)
		{
			gameObjCached	= gameObject;
			transformCached	= gameObjCached.transform;
		}
		
		// Renderers are gathered on every Awake, regardless of DisableRenderers.
		Renderers	=	gameObjCached.GetComponentsInChildren<MeshRenderer>();
	}
}
