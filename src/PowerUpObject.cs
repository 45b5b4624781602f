/*
 * Pairs a pooled mesh with its power-up type so both can be released together.
 */
using UnityEngine;

public class PowerUpObject
{
	public AVManagedGameObject  mesh;
	public PowerUpType			type;
	
	public PowerUpObject(AVManagedGameObject _mesh, PowerUpType _type)
	{
		mesh	= _mesh;
		type	= _type;
	}
	
	public void Release()
	{
		if(mesh != null)
		{
			// The mesh goes back to the pool and the field is nulled, so a second Release does
			// nothing.
			PoolingManager.Recycle(mesh);
			mesh	= null;
		}
	}
}
