// Stand-in for the engine's 2D physics: nothing is simulated; a body's rotation goes straight to its transform, and the host sends trigger messages.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public void MoveRotation(float angle)
		{
			transform.rotation = Quaternion.Euler(0f, 0f, angle);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}
}
