/*
 * Moves an object back and forth around its starting local position, on each axis that has a
 * positive amount.
 */
using UnityEngine;

public class PongPing : MonoBehaviour
{
	#region To edit
	
	//amount that the object will oscilate
	[SerializeField] Vector3            movementAmount          = Vector3.zero;
	[SerializeField] float              speed                   = 1.0f;
	
	#endregion

    private float x = 0.0f;
	private float y = 0.0f;
	private float z = 0.0f;

	private Vector3 startPos;

	// Use this for initialization
	void Start () 
	{
		startPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if(movementAmount.x > 0)
            x = Mathf.PingPong(Time.time * speed, movementAmount.x * 2);

		if(movementAmount.y > 0)
			y = Mathf.PingPong(Time.time * speed, movementAmount.y * 2);
		
		if(movementAmount.z > 0)
			z = Mathf.PingPong(Time.time * speed, movementAmount.z * 2);

		// An axis with amount zero keeps x, y or z at 0 and so stays at its start value.
		transform.localPosition  = new Vector3(startPos.x - movementAmount.x + x, startPos.y - movementAmount.y + y, startPos.z - movementAmount.z + z);
	}
}
