/*
 * Pairs a pooled car mesh with the timer and speed that move it.
 */
using UnityEngine;

public class CarSceneryObject
{
	public AVManagedGameObject Mesh;
	public float Rotation;
	public float Timer;
	
	public float Speed = 1.0f;

	public CarSceneryObject(AVManagedGameObject mesh)
	{
		Mesh = mesh;
	}
}
