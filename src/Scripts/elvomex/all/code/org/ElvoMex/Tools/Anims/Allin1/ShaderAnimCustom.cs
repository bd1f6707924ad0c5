/*
 * Tweens float properties on this object's renderer material. Awake caches the material. AnimFloat
 * builds a path that waits, reads the property's current value, then eases from that value to a
 * target.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using EasingPath = org.ElvoMex.Core.Path.EasingPath;

namespace org.ElvoMex.Tools.Anims.Allin1
{
    public class ShaderAnimCustom : MonoBehaviourTool
    {
        public const string MOTION_BLUR_DISTANCE = "_MotionBlurDist";
            
        public Material Material { get; set; }
        public ShaderAnimCustom()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            Material = GetComponent<Renderer>()?.material;
            if (Material == null)
            {
                Log.Error($"Material not found in object {gameObject.name}");
            }
        }

        public void AnimFloat(string property, float time, float delay, float value,
            EasingTools.EasingFunction easing = null, bool mainThread = true)
        {
            if (Material == null) return;
         
            // When mainThread is true, the new path is stored in Path and replaces whatever
            // sequence Path held before.
            var path = mainThread ? (Path = CPath.Create()) : CreateNewPath(false);
            var current = 0f;
            // The start value is read after the delay rather than at call time, so changes made
            // during the delay become the start of the tween.
            path.Wait(delay).Action(() =>
            {
                current = Material.GetFloat(property);
            });
            (easing ?? EasingPath.EasingLinear)
                .Invoke(path, time, 0, 1f, f => SetFloat(property, Mathf.Lerp(current, value, f)));
        }
        
        public void SetFloat(string property, float value) => Material.SetFloat(property, value);
    }
}
