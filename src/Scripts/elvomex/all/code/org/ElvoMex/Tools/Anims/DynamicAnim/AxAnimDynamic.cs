/*
 * Contract for animations driven by a runtime time, delay or direct value rather than fixed
 * settings. Reset does nothing unless a subclass overrides it.
 */
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.DynamicAnim
{
    public abstract class AxAnimDynamic : AxBaseAnim, IAnimDynamic
    {
        public abstract void Play(float time, float delay);
        public abstract void Stop(float time, float delay);
        public abstract void SetValue(float value);
        public virtual void Reset() { }
    }
}
