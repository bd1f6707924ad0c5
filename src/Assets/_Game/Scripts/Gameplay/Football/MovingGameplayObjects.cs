/*
 * Loops this object's own transform along a straight line between two local positions. The speed
 * is read from a curve of the round's global progress. Run and Stop follow the character's start
 * and stop events, and each frame's step is curve speed times _speedMultiplier times frame time.
 * When progress passes 1 it wraps back near the start and, if _onResetEvent is set, broadcasts
 * that event name.
 */
using System;

using org.ElvoMex.Core;

using RocketGame.Bg;

using UnityEngine;

namespace RocketFootball.Gameplay
{
    public class MovingGameplayObjectsView : Binder, IObjectProgressOnly
    {
        [SerializeField]
        private Transform[] _movingObjects;

        [SerializeField]
        protected AnimationCurve _speedCurve;

        [Header("Options")]
        [SerializeField]
        protected Vector3 _startLocalPosition;
        [SerializeField]
        protected Vector3 _endLocalPosition;
        [Space]
        [SerializeField]
        protected string _onResetEvent;

        [SerializeField, Range(0f, 1f)]
        private float _currentProgress;
        [SerializeField]
        protected float _speedMultiplier = 1;

        private float _speed;
        private bool _needMove;

        #region ctor

        public MovingGameplayObjectsView()
        {
            AddUpdate(UpdateThis);
        }

        #endregion ctor

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("OnRocketFootballCharStartMoving", Run);
            AutoBind("OnRocketFootballCharStopMoving", Stop);
        }

        public void Run()
        {
            _needMove = true;
        }

        public void SetProgress(float globalProgress)
        {
            _speed = _speedCurve.Evaluate(globalProgress);
        }

        public void Stop()
        {
            _needMove = false;
        }

        private void UpdateThis()
        {
            // Nothing moves until a start event arrives and the curve gives a positive speed.
            if (!_needMove || _speed <= 0)
                return;

            float delta = _speed * _speedMultiplier * Time.deltaTime;

            _currentProgress += delta;

            bool wasReset = false;

            if (_currentProgress >= 1f)
            {
                // Keeps the overshoot: 0.98 plus a 0.05 step gives 1.03, which wraps to 0.03 and
                // marks a reset.
                _currentProgress %= 1;
                wasReset = true;
            }

            UpdateObjectPositions(wasReset);
        }

        private void UpdateObjectPositions(bool wasReset)
        {
            Vector3 combinedPosition = Vector3.Lerp(_startLocalPosition, _endLocalPosition, _currentProgress);

            transform.localPosition = combinedPosition;

            if (wasReset && !string.IsNullOrEmpty(_onResetEvent))
                Model.EventManager.Invoke(_onResetEvent);
        }
    }
}
