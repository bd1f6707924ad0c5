/*
 * Scrolls a column of multiplier labels past the rocket. A running rate moves every item through
 * the container, and each item pulls its next label from a shared KfLineDataHolder whenever the
 * whole part of its position grows. Play seeds the labels, fades them in and accelerates the
 * scroll along a curve. Update then pushes a new value into the holder each time the items have
 * pulled as many slots as scheduled: a time-based value normally, or the model's MainKfView in
 * turbo. Lose eases the speed to zero. A 0.05 s loop advances _currentTime, which feeds both the
 * value formula and the staleness check.
 */
using UnityEngine;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using System.Collections.Generic;
using System;
using RocketGame.UI.State;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.KfLine
{
    public class KfLineController : ARocketStateBehaviour
    {
        /// <summary>
        /// If _currentTime runs more than 3 s past the last play-state update, pushing pauses. The
        /// schedule is bumped by one slot instead of a value being written.
        /// </summary>
        private const float TimeFromLastStateMax = 3f;
        /// <summary>
        /// Serves as both the loop interval and the step added to _currentTime, and also as the
        /// quadratic coefficient in CalcKf.
        /// </summary>
        private const float MultiAccel = 0.05f;

        [SerializeField] private float _sizeItemY = 50f;
        [SerializeField] private float _speedForce = 1f;
        [SerializeField] private int _count = 8;
        [SerializeField] private float _maxItemDistance = 5f;
        [SerializeField] private float _scaleRate = 1f;
        [SerializeField] private float _timeAcceleration = 1f;
        /// <summary>
        /// Number of item pulls between pushed values; the items in between receive -1.
        /// </summary>
        [SerializeField] private int _startSteps = 7;

        [SerializeField] private KfLineItem _proto;
        [SerializeField] private RectTransform _container;
        [SerializeField] private RectTransform _targetRocket;
        [SerializeField] private Gradient _colorItemsLifetime;
        [SerializeField] private Gradient _extraAlphaGradient;
        [SerializeField] private AnimationCurve _scaleCurve;
        [SerializeField] private AnimationCurve _accelCurve;

        private KfLineDataHolder _dataHolder;

        private List<KfLineItem> _items = new List<KfLineItem>();

        private float _currentRate = 0f;
        private float _speedRate = 0f;
        private float _nextValueTime = 0f;
        private float _lastStateUpdateTime = -1f;
        private float _currentAlphaRate = 0f;
        private CPath _pathAccel;

        /// <summary>
        /// RequestCount threshold at which the next value is pushed into the holder.
        /// </summary>
        private int _nextStepsSpawn = 0;

        /// <summary>
        /// -1 means not running. Play and ApplyState set it, and the end of Stop clears it. Update
        /// requires it to be above 0.
        /// </summary>
        private float _startTime = -1;
        private float _currentTime = 0f;
        private float _timeOffsetRealRate;
        private Vector2 _rangePosContainer;
        private bool _turbo;

        /// <summary>
        /// Multiplies scroll speed: 2 in turbo, 1 otherwise.
        /// </summary>
        private float _turboSpeedRate = 1f;

        public KfLineController()
        {
            AddAwake(AwakeThis);
            AddStart(Init);
            AddUpdate(UpdateThis);
            AddLoop(UpdateCurrentTime, MultiAccel);
        }

        private void AwakeThis()
        {
            _items = new List<KfLineItem>();

            for (var i = 0; i < _count; i++)
            {
                _items.Add(Instantiate(_proto, _container, false));
            }
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnHyperSpeedStateChanged", OnHyperSpeedStateChanged);
        }

        public void Init()
        {
            _dataHolder = new KfLineDataHolder();

            var corners = new Vector3[4];
            _container.GetWorldCorners(corners);
            // World y of the container's bottom (x) and top (y) edges, used by CalcKf to locate
            // the rocket within the container.
            _rangePosContainer = new Vector2(corners[0].y, corners[1].y);

            // Gap that spreads the items over the container height, never negative. A 500-high
            // container with 8 items of 50 gives (500 − 400) / 7 ≈ 14.29, for a total length of
            // 500 times the prototype's y scale.
            var dist = Mathf.Max(0, (_container.rect.size.y - _sizeItemY * _items.Count) / (_items.Count - 1));
            var lengthScale = (_sizeItemY * _items.Count + dist * (_items.Count - 1)) * _proto.transform.localScale.y;
            // Items interpolate from +half the length at rate 0 to −half at rate 1, so a growing
            // rate moves them downward.
            var rangeContainer = new Vector2(lengthScale * 0.5f, -lengthScale * 0.5f);

            for (var i = 0; i < _items.Count; i++)
            {
                _items[i].name = $"KfProgressItem_{i}";
                // Offsets spread the items evenly over one cycle; with 8 items they are 0.0625,
                // 0.1875 … 0.9375.
                _items[i].Init(i, rangeContainer, (i + 0.5f) / _items.Count, _dataHolder);
            }

            SetPos(_currentRate);
        }

        private void SetPos(float rate)
        {
            _currentRate = rate;
            foreach (var item in _items)
            {
                item.MoveTo(rate);
            }
        }

        private void UpdateCurrentTime()
        {
            _currentTime += MultiAccel;
        }

        private void UpdateThis()
        {
            if (_speedRate > 0f)
            {
                // Advances the shared rate by speed × force × turbo per second, then recolors the
                // items against the rocket.
                SetPos(_currentRate + _speedRate * _speedForce * Time.deltaTime * _turboSpeedRate);
                SetPosSelected(_targetRocket.position.y);
            }

            // Pushes a value once the items have pulled at least as many slots as scheduled since
            // the last reset.
            if (_startTime > 0f && _dataHolder.RequestCount >= _nextStepsSpawn)
            {
                if (_currentTime - _lastStateUpdateTime > TimeFromLastStateMax)
                {
                    _nextStepsSpawn++;
                    return;
                }

                var curTime = _currentTime;
                // The next push comes after another _startSteps pulls.
                _nextStepsSpawn += _startSteps;
                if (_turbo)
                {
                    _dataHolder.SetData((int)Model.GetLong("MainKfView", 100));
                }
                else
                {
                    // Capped at 100100, which an item displays as 1001.00x.
                    _dataHolder.SetData(Mathf.Min(100100, CalcKf(curTime, _startTime)));
                }
            }
        }

        /// <summary>
        /// Setting -1 resets the holder's count. Walking from the last item to the first, each item
        /// is reset and takes whatever the holder holds: the center item gets 100 (1.00x), the item
        /// _startSteps above center gets the current value, and all others get -1. With 8 items and
        /// 7 steps the center is 4, no index equals −3, and the count ends at 8 while the next push
        /// is scheduled at 4 + 14 = 18.
        /// </summary>
        private void Play()
        {
            SetTurbo(false);
            Path = CPath.Create().EasingLinear(0.3f, _currentAlphaRate, 1f, v =>
            {
                _currentAlphaRate = v;
            });

            _dataHolder.SetData(-1);
            _startTime = Time.time;
            _currentTime = Time.time;

            _currentRate = 0f;
            _speedRate = 1;

            var centerIndex = _items.Count / 2;
            for (var i = _items.Count - 1; i >= 0; i--)
            {
                var item = _items[i];
                item.ResetItem(0f);

                if (i == centerIndex)
                {
                    _dataHolder.SetData(100);
                }

                if (i == centerIndex - _startSteps)
                {
                    _dataHolder.SetData(CalcKf(_currentTime, _startTime));
                }

                item.SetData(_dataHolder.GetData());
            }
            _nextStepsSpawn = centerIndex + _startSteps * 2;

            _pathAccel?.Clear();
            _pathAccel = CreateNewPath(false);
            // Over _timeAcceleration seconds, the speed follows _accelCurve sampled from 0 to 1.
            _pathAccel.EasingLinear(_timeAcceleration, 0f, 1f, f =>
            {
                _speedRate = _accelCurve.Evaluate(f);
            });
        }

        /// <summary>
        /// In turbo it first waits 0.25 s. It then eases the speed from its current value to 0 over
        /// 0.5 s, and only afterwards clears turbo and marks the line as not running.
        /// </summary>
        private void Stop()
        {
            _pathAccel?.Clear();
            _pathAccel = CreateNewPath(false);

            if (_turbo)
            {
                _pathAccel.Wait(0.25f);
            }

            _pathAccel.EasingCircEaseOut(0.5f, _speedRate, 0f, f =>
            {
                _speedRate = f;
            }).Action(() =>
            {
                SetTurbo(false);
                _startTime = -1f;
                _speedRate = 0f;
            });
        }

        /// <summary>
        /// Only switches turbo on; it is switched off by Play or at the end of Stop.
        /// </summary>
        private void OnHyperSpeedStateChanged()
        {
            var hyperSpeedState = Model.GetBool("HyperSpeedState");
            if (hyperSpeedState && !_turbo)
            {
                SetTurbo(true);
            }
        }

        private void SetTurbo(bool isTurbo)
        {
            _turbo = isTurbo;
            _turboSpeedRate = isTurbo ? 2 : 1;
        }

        private int CalcKf(float time, float startTime)
        {
            // The rocket's height in the container, 0 at the top and 1 at the bottom, is divided
            // by the current scroll speed and added as a lead time. With an elapsed time of 2 s
            // this gives 100 + 0.05 × 4 × 50 = 110 (1.10x); 10 s gives 350.
            var timeOffsetRealRate = Mathf.InverseLerp(_rangePosContainer.y, _rangePosContainer.x, _targetRocket.position.y) / (_speedRate * _speedForce * _turboSpeedRate);
            var diff = time - startTime + timeOffsetRealRate;
            return (int)(100d + MultiAccel * diff * diff * 50d);
        }

        private ulong CalcTimeFromKf(long kf)
        {
            return (ulong)(Math.Sqrt((kf - 100d) / 2.5) * 1000);
        }

        /// <summary>
        /// Closeness is 1 at the rocket's height and 0 at _maxItemDistance or beyond. It picks the
        /// color and scale; the alpha is the lower of that color's and the cycle-position
        /// gradient's, and everything is multiplied by the fade-in alpha.
        /// </summary>
        public void SetPosSelected(float posAnchorY)
        {
            foreach (var item in _items)
            {
                var rate = Mathf.Clamp01(Mathf.InverseLerp(_maxItemDistance, 0, Math.Abs(item.RectTransformThis.position.y - posAnchorY)));
                var color = _colorItemsLifetime.Evaluate(rate);
                var color2 = _extraAlphaGradient.Evaluate(item.CurrentRate % 1f);
                item.SetColor(color.SetA(Mathf.Min(color.a, color2.a)) * _currentAlphaRate);
                item.SetScale(_scaleCurve.Evaluate(rate) * _scaleRate);
            }
        }

        protected override void ApplyState(MwGameState state)
        {
            base.ApplyState(state);

            // Converts server milliseconds into a local start time. With CurrentTime − StartTime =
            // 4500 ms, the start is 4.5 s before now.
            _startTime = Time.time - (state.CurrentTime - state.StartTime) / 1000f;
            if (state.Status == PEventGameState.Play)
            {
                // Records when the last play update arrived; Update pauses pushing once this is
                // more than 3 s old.
                _lastStateUpdateTime = _currentTime;
            }
        }

        protected override void SetBetStatus()
        {
            // Clears the schedule and fade alpha, then recolors, which leaves every label at alpha
            // 0.
            _nextStepsSpawn = 0;
            _currentAlphaRate = 0f;
            SetPosSelected(_targetRocket.position.y);
        }

        protected override void SetPlayStatus()
        {
            _container.gameObject.SetActive(true);
            Play();
        }

        protected override void SetLoseStatus()
        {
            Stop();
        }
    }
}
