/*
 * Serializable description of one Animator step. It says which parameter to set and how, how long
 * the step lasts, and which playback speed to apply when the step starts.
 */
using System;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    [Serializable]
    public class AnimatorAnimData
    {
        [SerializeField] private AnimStartType _animVariableType;
        [SerializeField] private string _animatorVarName;
        [Header("For Variable Bool")] 
        [SerializeField] private bool _boolVar;
        [Header("Длительность")]
        [SerializeField] private float _timeAnim;
        [Header("Скорость")]
        [SerializeField] private float _speedRate = 1;
        
        public AnimStartType AnimVariableType => _animVariableType;
        public string AnimatorVarName => _animatorVarName;
        public bool BoolVar => _boolVar;
        public float TimeAnim => _timeAnim;

        /// <summary>
        /// An AnimStartType other than Trigger or Bool sets no parameter, but the speed is still
        /// applied.
        /// </summary>
        public void PlayAnimator(Animator animator)
        {
            switch (AnimVariableType)
            {
                case AnimStartType.Trigger:
                    animator.SetTrigger(AnimatorVarName);
                    break;
                case AnimStartType.Bool:
                    animator.SetBool(AnimatorVarName, BoolVar);
                    break;
            }

            // Speed is set on the whole Animator, so it stays in effect for later steps until
            // another step changes it. The default is 1.
            animator.speed = _speedRate;
        }
    }
}
