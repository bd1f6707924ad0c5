/*
 * Adds continuous speed-based motion to the scripted animation. While playing, each frame rotates
 * the object by RotateSpeeder and moves it by MoveSpeeder, both multiplied by frame time, whenever
 * the matching curve flag is off.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    public class AxScriptableAnimIdle : AxScriptableAnim
    {
        private bool _playing;
        protected override void Update()
        {
            base.Update();
            if (!_playing) return;
            if (cfg.RotateAnim && !cfg.RotateWithCurves)
            {
                // With RotateSpeeder (0,90,0), the object turns 90 degrees per second around its
                // local Y axis.
                TransformThis.Rotate(cfg.RotateSpeeder * Time.deltaTime);
            }
            
            if (cfg.MoveAnim && !cfg.MoveWithCurves)
            {
                TransformThis.localPosition += cfg.MoveSpeeder * Time.deltaTime;
            }
        }

        public override void Play()
        {
            base.Play();
            _playing = true;
        }

        public override void Stop()
        {
            base.Stop();
            // Stop ends the drift immediately, even if base.Stop leaves the eased path running.
            _playing = false;
        }

        public override void ResetThis()
        {
            base.ResetThis();
            _playing = false;
        }
    }
}
