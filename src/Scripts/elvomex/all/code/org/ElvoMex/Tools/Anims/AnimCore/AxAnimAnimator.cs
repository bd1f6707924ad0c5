/*
 * When the delayed play path fires, this sets one bool parameter to true on several Animators, and
 * Stop sets it back to false. With auto-stop enabled in the base class, Stop is scheduled after
 * the configured time.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public class AxAnimAnimatorSid : AxAnimPath
    {
        /// <summary>
        /// The same parameter name is set on every animator in the array.
        /// </summary>
        [SerializeField] private string _boolAnimatorVar = "Show";
        [SerializeField] private Animator[] _animators;
        
        protected override void PlayAnim()
        {
            foreach (var animator in _animators)
            {
                animator.SetBool(_boolAnimatorVar, true);
            }
        }
    
        public override void Stop()
        {
            foreach (var animator in _animators)
            {
                animator.SetBool(_boolAnimatorVar, false);
            }
        }
    }
}
