/*
 * Loops the configured curves from global game time instead of a path, so all instances with the
 * same TimeAnim show the same phase. Play and Stop only switch the per-frame update on and off.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    public class AxScriptableLoopSyncAnim : AxScriptableAnim
    {
        private bool _isPlay;
        
        public override void Play()
        {
            _isPlay = true;
        }

        public override void Stop()
        {
            if (resetOnStop)
            {
                ResetThis();
            }
            _isPlay = false;
        }

        public override void ResetThis()
        {
            base.ResetThis();
            _isPlay = false;
        }
        
        protected override void Update()
        {
            base.Update();
            if (_isPlay)
            {
                // Progress is game time modulo TimeAnim. With TimeAnim 2 at Time.time 5.5, the
                // remainder is 1.5, giving progress 1.5 / 2 = 0.75.
                SetValues(Mathf.InverseLerp(0, cfg.TimeAnim, Time.time % cfg.TimeAnim));
            }
        }
    }
}
