/*
 * Deactivates the animated object as soon as its animator state exits.
 */
using UnityEngine;

public class AnimationStateExit : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.SetActive(false);
    }
}
