// Stand-in for the engine's Animator and state machine behaviours: nothing animates; the host makes an animator leave its state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		internal readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
	}

	public struct AnimatorStateInfo
	{
	}

	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}
}
