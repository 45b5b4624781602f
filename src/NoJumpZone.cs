/*
 * Keeps every started zone in a static list and answers whether a point lies strictly inside any
 * active zone's sphere. Zones join on Start and leave on destroy, and the gizmos draw each sphere
 * with its bounding cube.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode()]
public class NoJumpZone : MonoBehaviour {
	// Methods
	public static bool IsInNoJumpZone(Vector3 position)
	{
		zoneIndex = 0;
		
		while (zoneIndex < _JumpZones.Count)
		{
			if (_JumpZones[zoneIndex].IsVectorInZone(position))
			{
				return true;
			}
			
			zoneIndex++;
		}
		
		return false;
	}
	
	public void Start()
	{
		m_CachedGameObject = base.gameObject;
		m_CachedTransform = m_CachedGameObject.transform;
		
		_JumpZones.Add(this);
	}

	private void OnDestroy()
	{
		_JumpZones.Remove(this);
	}
	
	private bool IsVectorInZone(Vector3 position)
	{
		// Comparing squared distance with squared radius avoids a square root; a zone whose object
		// is inactive in the hierarchy never matches.
		return m_CachedGameObject.activeInHierarchy && Vector3.SqrMagnitude(position - m_CachedTransform.position) < Radius * Radius;
	}
	
	private void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(m_CachedTransform.position, Radius);
		Gizmos.DrawWireCube(m_CachedTransform.position, new Vector3(Radius * 2f, Radius * 2f, Radius * 2f));
	}
	
	// Fields
	public float Radius = 1f;
	
	private GameObject m_CachedGameObject;
	
	private Transform m_CachedTransform;
	
	private static List<NoJumpZone> _JumpZones = new List<NoJumpZone>();
	
	private static int zoneIndex;
}
