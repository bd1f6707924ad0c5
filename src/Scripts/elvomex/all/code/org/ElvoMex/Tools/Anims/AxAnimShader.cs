/*
 * Animates material float properties over a fixed time. Start takes the material from an Image or
 * a Renderer. Play eases progress linearly from 0 to 1 and writes each property's curve value at
 * that progress. ResetThis cancels the path and writes the values at progress 0. AnimShaderData
 * pairs a property name with its curve.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;
using UnityEngine.UI;
using Path = org.ElvoMex.Core.Path.CPath;
using EasingPath = org.ElvoMex.Core.Path.EasingPath;

namespace org.ElvoMex.Tools.Anims
{
    public class AxAnimShader : AxAnim
    {
        [SerializeField] private float _time;
        [SerializeField] private AnimShaderData[] _animShaderData;
        [SerializeField] private bool _isUI;

        public Material Material { get; set; }

        protected override void Start()
        {
            base.Start();
            // _isUI selects the Image component instead of the Renderer.
            if (_isUI)
            {
                Material = GetComponent<Image>()?.material;
            }
            else
            {
                // Renderer.material returns an instance for this object, so changes here do not
                // affect other objects that share the material asset.
                Material = GetComponent<Renderer>()?.material;
            }

            if (Material == null)
            {
                Log.Error($"Material not found in object {gameObject.name}");
            }
        }

        public override void Play()
        {
            Path = Path.Create();
            // Curves are sampled at the current progress. With _time 2, progress is 0.5 after one
            // second, and each property gets its curve's value at 0.5.
            EasingPath.EasingLinear(Path, _time, 0, 1f, f =>
            {
                foreach (var data in _animShaderData)
                {
                    Material.SetFloat(data.MaterialProperty, data.Curve.Evaluate(f));
                }
            });
        }

        public override void Stop()
        {
            ResetThis();
        }

        /// <summary>
        /// Writing progress 0 restores the start values immediately, even when the path was stopped
        /// midway.
        /// </summary>
        public override void ResetThis()
        {
            Path = null;
            foreach (var data in _animShaderData)
            {
                Material.SetFloat(data.MaterialProperty, data.Curve.Evaluate(0f));
            }
        }
    }
    
    [Serializable]
    public class AnimShaderData
    {
        [SerializeField] private string _materialProperty;
        [SerializeField] private AnimationCurve _curve;

        public string MaterialProperty => _materialProperty;
        public AnimationCurve Curve => _curve;
    }
}
