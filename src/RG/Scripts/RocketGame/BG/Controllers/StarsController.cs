/*
 * Sets a star particle system's velocity from global progress along a fixed direction. The speed
 * runs from speedRange.x to speedRange.y through the current easing curve. Run and Stop only swap
 * that curve between easingPlay and easingStop, so the same progress maps to a different speed
 * after a stop.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using UnityEngine;

namespace RocketGame
{
    namespace Bg
    {
        [RequireComponent(typeof(ParticleSystem))]
        public class BackgroundStars : MonoBehaviour, IObjectProgress
        {
            public Vector2 directionStart;
            public Vector2 speedRange;
            public AnimationCurve easingPlay;
            public AnimationCurve easingStop;

            private ParticleSystem _ps;
            /// <summary>
            /// The module is a handle onto the particle system; setting multipliers on it changes
            /// the live velocity.
            /// </summary>
            private ParticleSystem.VelocityOverLifetimeModule _velocityOverLifetimeModule;
            private AnimationCurve _easingCurrent;
            
            private void Awake()
            {
                _ps = GetComponent<ParticleSystem>();
                _easingCurrent = easingPlay;
                _velocityOverLifetimeModule = _ps.velocityOverLifetime;
                // Normalizing makes speed the actual velocity magnitude; for example, (3, 4)
                // becomes (0.6, 0.8), so a speed of 10 gives x 6 and y 8.
                directionStart.Normalize();
            }

            public void SetProgress(float globalProgress)
            {
                // Curve output 0 gives speedRange.x and 1 gives speedRange.y.
                var speed = Mathf.Lerp(speedRange.x, speedRange.y, _easingCurrent.Evaluate(globalProgress));
                _velocityOverLifetimeModule.xMultiplier = speed * directionStart.x;
                _velocityOverLifetimeModule.yMultiplier = speed * directionStart.y;
            }

            public void Run()
            {
                _easingCurrent = easingPlay;
            }

            public void Stop()
            {
                _easingCurrent = easingStop;
            }

            /// <summary>
            /// Velocity is left as it is and changes at the next SetProgress.
            /// </summary>
            public void ResetThis()
            { 
                
            }
        }
    }
}
