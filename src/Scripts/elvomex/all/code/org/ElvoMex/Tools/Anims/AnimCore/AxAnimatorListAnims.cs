/*
 * Plays a sequence of Animator steps on one Animator, waiting each step's TimeAnim before starting
 * the next.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public class AxAnimatorListAnims : AxAnimList<AnimatorAnimData>
    {
        [SerializeField] private Animator _animator;
        
        protected override void PlayAnim(AnimatorAnimData anim)
        {
            anim.PlayAnimator(_animator);
        }

        protected override void InsertAnimToPath(AnimatorAnimData data)
        {
            base.InsertAnimToPath(data);
            // With steps of 1 and 0.5 seconds, the second step starts 1 second after the first.
            Path.Wait(data.TimeAnim);
        }
    }
}
