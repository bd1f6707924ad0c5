/*
 * Animates the transform's local scale with CPath tweens. A new scale either restarts the path or
 * is queued after the tween that is running.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using UnityEngine;

namespace org.ElvoMex.Tools.Games.Common.Tools
{
    // Eases the local scale; a scale either replaces the queued ones or follows them.
    public class ScaleModule : MonoBehaviourTool
    {
        public void SetScaleHard(Vector3 scale)
        {
            Path = null;
            transform.localScale = scale;
        }

        public void ScaleTo(float time, Vector3 target, EEasingType easing, bool clearQueue)
        {
            if (clearQueue || Path == null || !Path.IsPlaying)
            {
                Path = CPath.Create();
            }

            // The start callback overwrites start when its tween begins, so a queued scale eases
            // from whatever scale the previous tween left, not from zero.
            var start = Vector3.zero;
            Path.Tween(time, 0, 1, EasingTools.GetEasing(easing),
                f => transform.localScale = Vector3.LerpUnclamped(start, target, f),
                () => start = transform.localScale);
        }
    }
}
