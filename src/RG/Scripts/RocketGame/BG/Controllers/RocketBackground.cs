/*
 * Drives the game background from the round state. While running, a rate grows by one per second
 * up to m_MaxMultiplier. Each rate change feeds the speed curve, the multiplier curve, the fog
 * gradient and the progress of every child IObjectProgress. Bet resets the children and visuals,
 * play starts running and catches the rate up to the elapsed round time, and lose stops the
 * children and eases the rate back down. The fog texture scrolls every frame at the current speed,
 * even while stopped, so the slow-down is visible.
 */
using System;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using RavingBots.WebGLCommunication;
using RocketGame.UI.State;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Linq;
using System.Collections.Generic;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame
{
    namespace Bg
    {
        public class RocketBackground : ARocketStateBehaviour
        {

            [SerializeField] public Vector2[] _directions;
            [SerializeField] public Vector2 _directionOffsetFog;

            [SerializeField] private float _maxStarsMoveSpeed;
            [SerializeField, Range(0, 5)] private float _starsOffsetMoveSpeed;
            [SerializeField] protected AnimationCurve m_SpeedCurve;
            [SerializeField] protected AnimationCurve m_MultipleCurve;
            [SerializeField] protected Gradient m_FogGradient;
            [SerializeField] protected Image m_CloudTop;
            [SerializeField] protected Image m_CloudBottom;
            [SerializeField] protected Image m_Fog;
            [SerializeField] protected Image _test;
            /// <summary>
            /// Rate ceiling; it also divides the multiplier into the fog gradient ratio and the
            /// rate into child progress.
            /// </summary>
            [SerializeField] protected float m_MaxMultiplier = 32f;

            [Header("Lose")]
            [SerializeField] private float timeStop;
            [SerializeField] private EEasingType easingStop;   

            private bool _isRun;

            private float _multiplierRatio;
            private float _rate;
            private float _speed;
            /// <summary>
            /// Cached shader property ID used to set cloud transparency.
            /// </summary>
            private static readonly int Alpha = Shader.PropertyToID("_Alpha");
            private Vector2 _textureOffset;
            protected float _multiplier;

            private List<IObjectProgress> _speedObjects;

            public Vector2 Direction { get; set; }
            /// <summary>
            /// Setting the multiplier recolors the fog only while running, because
            /// SetMultiplierRatio returns early otherwise.
            /// </summary>
            public float Multiplier
            {
                get => _multiplier;
                set
                {
                    _multiplier = value;
                    SetMultiplierRatio(_multiplier / m_MaxMultiplier);
                }
            }

            public RocketBackground()
            {
                AddAwake(Init);
                AddEnable(EnableThis);
                AddUpdate(UpdateThis);
                AddDestroy(CustomOnDestroy);
            }

            /// <summary>
            /// Stop and SetSpeed(0) start the background at rest before the child progress objects
            /// are gathered.
            /// </summary>
            protected void Init()
            {
                Stop();
                SetSpeed(0);
                // GetComponentsInChildren includes this object and, by default, only active
                // children, so children inactive at Awake never receive progress.
                _speedObjects = GetComponentsInChildren<IObjectProgress>().ToList();
            }

            private void EnableThis()
            {
                // Re-enabling during an active round resumes the play visuals and catches up to
                // the elapsed time.
                if(StateModel != null && StateModel.Status == PEventGameState.Play)
                {
                    SetPlayStatus();
                }
            }

            private void UpdateThis()
            {
                // Scrolls the fog by _speed before the run check, so fog motion follows the eased
                // stop down to rest.
                m_Fog.material.mainTextureOffset += _speed * Time.deltaTime * _directionOffsetFog;
                if (!_isRun)
                    return;
                if (_rate >= m_MaxMultiplier)
                    return;
                // Adding delta time makes the rate equal the seconds of flight, stopping at
                // m_MaxMultiplier.
                SetRate(_rate + Time.deltaTime);
            }

            protected override void SetBetStatus()
            {
                _speedObjects.ForEach((obj )=>
                {
                    obj.Stop();
                    obj.ResetThis();
                });

                _speed = 0;
                // Resets the fog scroll and shows the gradient's start color; calling
                // SetColorToFog directly bypasses the _isRun guard in SetMultiplierRatio.
                m_Fog.material.mainTextureOffset = new Vector2(0.32f, 0);
                SetColorToFog(0f);
                m_CloudTop.material.SetFloat(Alpha, 0);
                m_CloudBottom.material.SetFloat(Alpha, 0);
                // Stop eases whatever rate remains down to 0 over timeStop.
                Stop();
            }

            protected override void SetPlayStatus()
            {
                Run();

                if (StateModel.Status == PEventGameState.Play)
                {
                    // Round times are in milliseconds; a difference of 4500 gives 4.5 seconds of
                    // flight.
                    double time = (StateModel.CurrentTime - StateModel.StartTime) / 1000d;

                    // Jumps only after the first second and never lowers the rate; for example,
                    // 4.5 replaces a rate of 2, but 0.8 changes nothing.
                    if (time > 1d && time > _rate)
                    {
                        SetRate((float)time);
                    }
                }
            }

            protected override void SetLoseStatus()
            {
                _speedObjects.ForEach((obj) =>
                {
                    obj.Stop();
                });
                Stop();
            }

            private void Run()
            {
                // Drops the stop ease held in Path, so it no longer pulls the rate toward 0 while
                // the run climbs.
                Path = null;
                _speedObjects.ForEach((obj) =>
                {
                    obj.Run();
                });
                _isRun = true;
            }

            private void Stop()
            {
                // The starting rate is captured once, so the ease lerps from this fixed value to 0
                // rather than from the shrinking current rate.
                float rateCurrent = _rate;
                // Clearing _isRun first makes SetSpeed and SetMultiplierRatio leave cloud alpha
                // and fog color as they were during the ease-down.
                _isRun = false;
                Path = CPath.Create();
                EasingTools.GetEasingFunc(easingStop).Invoke(Path, timeStop, 0, 1, (f) =>
                {
                    SetRate(Mathf.Lerp(rateCurrent, 0, f));
                });
            }

            private void SetRate(float rate)
            {
                _rate = Mathf.Min(rate, m_MaxMultiplier);
                _speedObjects.ForEach((obj) =>
                {
                    // Children get the rate as a 0..1 share of the maximum; a rate of 8 against 32
                    // gives 0.25.
                    obj.SetProgress(Mathf.Clamp01(rate / m_MaxMultiplier));
                });
                SetSpeed(m_SpeedCurve.Evaluate(_rate));
                Multiplier = m_MultipleCurve.Evaluate(_rate);
            }

            private void SetSpeed(float value)
            {
                _speed = value;
                if (!_isRun)
                    return;
                // Cloud alpha is 1.5 times speed clamped to 0..1, so speed 0.4 gives 0.6 and any
                // speed from about 0.67 up gives full opacity.
                m_CloudTop.material.SetFloat(Alpha, Mathf.Clamp(1.5f * _speed, 0, 1));
                m_CloudBottom.material.SetFloat(Alpha, Mathf.Clamp(1.5f * _speed, 0, 1));
            }

            private void SetMultiplierRatio(float value)
            {
                if (!_isRun)
                    return;
                _multiplierRatio = value;
                SetColorToFog(_multiplierRatio);
            }

            private void SetColorToFog(float value)
            {
                m_Fog.color = m_FogGradient.Evaluate(value);
                // The same gradient color is also stored in Model under "BackgroundColor" for
                // other readers of the model.
                Model.Set("BackgroundColor", m_FogGradient.Evaluate(value));
            }

            private void CustomOnDestroy()
            {
                // On destroy, children and visuals go through the same reset as the bet phase.
                SetBetStatus();
            }
        }
    }
}
