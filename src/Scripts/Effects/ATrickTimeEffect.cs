/*
 * Eases a value that subclasses read and write. Trick-time start and stop events are bound on
 * start, and each one starts a linear ease toward 1 or 0.
 */
using org.ElvoMex.Core.Path;

namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;

    // Eases the effect in (0 -> 1) when trick time starts and back out when it stops.
    public abstract class ATrickTimeEffect : Binder
    {
        [SerializeField] private float _showTime = 0.3f;
        [SerializeField] private float _hideTime = 0.3f;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnStartTrickTime", OnStartTrickTime);
            // The success flag is ignored, so both outcomes ease the value back to 0.
            AutoBind<bool>("OnStopTrickTime", OnStopTrickTime);
        }

        private void OnStartTrickTime()
        {
            ChangeEffect(1f, _showTime);
        }

        private void OnStopTrickTime(bool isSuccess)
        {
            ChangeEffect(0f, _hideTime);
        }

        private void ChangeEffect(float to, float time)
        {
            // The running ease is stopped first so that two eases never drive the value at once.
            // The new ease starts from the current value and still takes its full time, so a show
            // cut off at 0.4 eases from 0.4 to 0 over all of _hideTime.
            Path?.StopPath();
            Path = EasingPath.EasingLinear(new CPath(), time, GetCurrentEffectValue(), to, SetEffectValue);
        }

        protected abstract float GetCurrentEffectValue();

        protected abstract void SetEffectValue(float value);
    }
}
