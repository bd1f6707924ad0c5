/*
 * Base class for one-shot effects. Play builds a path that waits _delayPlay and calls PlayAnim; if
 * auto-stop is on, the path then waits _autoStopTime more and calls Stop.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public abstract class AxAnimPath : AxAnim
    {
        [SerializeField] private float _delayPlay;

        [Header("AutoStop")]
        [SerializeField] private bool _autoStop;
        [SerializeField] private float _autoStopTime = 1;

        protected abstract void PlayAnim();

        public override void Play()
        {
            // Calling Play again replaces the path, so a pending auto-stop from the previous play
            // is dropped.
            Path = CPathCreate().Wait(_delayPlay).Action(PlayAnim);
            if (_autoStop)
                Path.Wait(_autoStopTime).Action(Stop);
        }

        /// <summary>
        /// Clearing the path cancels pending steps without calling Stop.
        /// </summary>
        public override void ResetThis()
        {
            Path = null;
        }
    }
}
