/*
 * Abstract playable animation with Play, Stop and ResetThis, tied to the component lifecycle.
 * Enabling the object starts playback when playOnEnable is set, and disabling it resets the
 * animation when resetOnDisable is set.
 */
using Path = org.ElvoMex.Core.Path.CPath;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public abstract class AxAnim : AxBaseAnim, IAxAnim
    {
        [SerializeField] private string _name;
        [SerializeField] protected bool playOnEnable = true;
        [SerializeField] protected bool resetOnDisable = false;

        public abstract void Play();
        public abstract void Stop();
        public abstract void ResetThis();

        /// <summary>
        /// Overrides must call the base method to keep the auto-play behaviour.
        /// </summary>
        protected virtual void OnEnable()
        {
            if (playOnEnable)
                Play();
        }

        protected virtual void OnDisable()
        {
            if (resetOnDisable)
            {
                ResetThis();
            }
        }
    }
}
