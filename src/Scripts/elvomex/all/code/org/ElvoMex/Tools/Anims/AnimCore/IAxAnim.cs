/*
 * Declares animation contracts only: play, stop and reset; a trigger-or-bool start type; a float
 * value setter; and timed dynamic animations.
 */
namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public interface IAxAnim
    {
        void Play();
        void Stop();
        void ResetThis();
    }

    public enum AnimStartType
    {
        Trigger,
        Bool,
    }
}

namespace org.ElvoMex.Tools.Anims
{
    public interface IAxAnimSetValues
    {
        void SetValues(float value);
    }
}

namespace org.ElvoMex.Tools.Anims.DynamicAnim
{
    public interface IAnimDynamic
    {
        /// <summary>
        /// Unlike IAxAnim, starting and stopping here take a time and a delay.
        /// </summary>
        void Play(float time, float delay);
        void Stop(float time, float delay);
        void SetValue(float value);
        void Reset();
    }
}
