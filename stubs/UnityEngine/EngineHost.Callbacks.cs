// The host side of the stand-in animator and 2D physics: the state exits and trigger entries they would report.
using System.Linq;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		/// <summary>Puts a behaviour of type T on the animator's state, as its controller asset would.</summary>
		public static void AddStateBehaviour<T>(Animator animator) where T : StateMachineBehaviour, new()
		{
			animator.behaviours.Add(new T());
		}

		/// <summary>Makes the animator leave its state: OnStateExit runs on its behaviours.</summary>
		public static void ExitState(Animator animator)
		{
			foreach (StateMachineBehaviour behaviour in animator.behaviours.ToArray())
			{
				behaviour.OnStateExit(animator, new AnimatorStateInfo(), 0);
			}
		}

		/// <summary>Sends OnTriggerEnter2D to the target's scripts, as when other enters its trigger.</summary>
		public static void EnterTrigger2D(GameObject target, Collider2D other)
		{
			if (!target.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToArray())
			{
				script.Call("OnTriggerEnter2D", other);
			}
		}
	}
}
