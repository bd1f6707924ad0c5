/*
 * Flies a star from one point to another along a quadratic Bezier curve and explodes at the end.
 * Play chains the timed steps: it waits hidden, then moves along the curve as time is eased
 * through _animCurve, then explodes. After _timeToDeath it hides and deactivates the object and
 * reports through two callbacks.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RocketGame.UI.Jp
{
    public class JackpotStar : MonoBehaviourTool
    {
        [SerializeField] private Image _circleImage;

        [SerializeField] private TrailRenderer _trailRenderer;

        [SerializeField] private ParticleSystem _explosionParticles;

        [Space]
        [SerializeField] private float _waitBeforeFlyTime = 0.3f;
        [SerializeField] private float _flyTime = 0.8f;
        [SerializeField] private float _timeToDeath = 0.7f;

        [SerializeField] private AnimationCurve _animCurve;

        /// <summary>
        /// Covers only the flight; the wait before takeoff and the time after the explosion are not
        /// included.
        /// </summary>
        public float TimePlayAnim => _flyTime;

        private void Activate()
        {
            if (_trailRenderer != null)
            {
                _trailRenderer.enabled = true;
            }

            _explosionParticles.Stop();
            _explosionParticles.Clear();

            _circleImage.gameObject.SetActive(true);
        }

        private void Deactivate()
        {
            if (_trailRenderer != null)
            {
                _trailRenderer.Clear();
                _trailRenderer.enabled = false;
            }

            _circleImage.gameObject.SetActive(false);
        }

        private void ShowEndExplosion()
        {
            _explosionParticles.Play();
        }

        public void UpdatePosition(Vector3 startPos, Vector3 controlPoint, Vector3 targetPos, float t)
        {
            var position = Bezier(startPos, controlPoint, targetPos, t);
            transform.position = position;
        }

        /// <summary>
        /// Standard quadratic Bezier. At t = 0.5 it returns 0.25·p0 + 0.5·p1 + 0.25·p2, so the
        /// midpoint is pulled halfway toward the control point.
        /// </summary>
        private Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, float t)
        {
            float u = 1 - t;
            return u * u * p0 + 2 * u * t * p1 + t * t * p2;
        }

        public void Play(Vector3 from, Vector3 to, Action onPlayEnd, Action onDeath)
        {
            Deactivate();

            // Deactivate runs first so no trail is drawn while the star is moved to the start
            // point.
            transform.position = from;

            // The control point sits below the midpoint by a random 1 to 3 units, so each flight
            // bends downward by a different amount.
            var controlPoint = (from + to) / 2 + Vector3.up * UnityEngine.Random.Range(-1f, -3f);

            Path = EasingPath.EasingLinear(CPath.Create()
                    .Wait(_waitBeforeFlyTime)
                    .Action(() =>
                    {
                        Activate();
                    }), _flyTime, 0, 1, (f) =>
                    {
                        // The linear 0–1 progress is remapped by _animCurve before it is used as
                        // the Bezier parameter, which sets the speed profile along the path.
                        UpdatePosition(from, controlPoint, to, _animCurve.Evaluate(f));
                    })
                .Action(() =>
                {
                    _circleImage.gameObject.SetActive(false);

                    ShowEndExplosion();
                    onPlayEnd?.Invoke();
                })
                .Wait(_timeToDeath)
                .Action(() =>
                {
                    Deactivate();

                    gameObject.SetActive(false);
                    onDeath?.Invoke();
                });
        }
    }
}
