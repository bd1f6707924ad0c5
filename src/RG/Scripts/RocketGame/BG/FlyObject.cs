/*
 * A pooled UI sprite that spins and drifts in a set direction while IsActiveObject is true. The
 * spawner configures its speeds, direction and color, and a rate value scales how fast it moves
 * and spins. Init links it to a spawner and its container. After a five-second wait on its path, a
 * check registered to run every 0.1 seconds returns the object to the pool once it is farther than
 * the allowed distance from the container. The spawner's OnRestart event also returns every active
 * object to the pool.
 */
using System;
using RocketGame.UI;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
 
namespace RocketGame
{
    namespace Bg
    {
        [RequireComponent(typeof(Image))]
        public class FlyObject : MonoBehaviourTool
        {
            [SerializeField] private Vector2 _minRotateSpeedRate;
            /// <summary>
            /// Fraction of _maxSpeed used as the minimum movement speed, however low the rate is.
            /// </summary>
            [SerializeField] private float _minMoveSpeedPercent;
            
            private float _rotateSpeed;
            private float _rateSpeed;
            private float _maxSpeed = 2;
            private Vector2 _direction;
            private float _maxDistance;
            private bool _destroyChecking;
        
            private RectTransform _rt;
            private Image _icon;
            private RectTransform _container;
            
            private FlyObjectsSpawner _flyObjectsSpawner;
            
            /// <summary>
            /// Baseline spin speed drawn once in Awake from _minRotateSpeedRate.
            /// </summary>
            private float _mieRandomRotateSpeed;

            public bool IsActiveObject;

            /// <summary>
            /// Lifecycle callbacks and the periodic out-of-range check are registered with the base
            /// class.
            /// </summary>
            public FlyObject()
            {
                AddAwake(AwakeThis);
                AddDestroy(OnDestroyThis);
                AddLoop(CheckDestroy, 0.1f);
            }

            private void AwakeThis()
            {
                _rt = GetComponent<RectTransform>();
                _icon = GetComponent<Image>();
                _mieRandomRotateSpeed = Random.Range(_minRotateSpeedRate.x, _minRotateSpeedRate.y);
            }

            protected override void Update()
            {
                base.Update();

                if (!IsActiveObject)
                    return;
                
                // Spin uses whichever is larger, the random baseline or rotate speed times rate,
                // so objects keep turning at low rates.
                _rt.Rotate(new Vector3(0, 0, Mathf.Max(_mieRandomRotateSpeed, _rotateSpeed * _rateSpeed) * Time.deltaTime));
                // For example, _maxSpeed 2, _minMoveSpeedPercent 0.25 and rate 0.1 give max(0.5,
                // 0.2) = 0.5.
                float speed = Mathf.Max(_maxSpeed * _minMoveSpeedPercent, _maxSpeed * _rateSpeed);
                if (speed <= 0)
                    return;
                _rt.localPosition += (Vector3) _direction * speed * Time.deltaTime;
            }

            private void OnDestroyThis()
            {
                // Relies on Init having set the spawner, since it unsubscribes from that spawner's
                // event.
                _flyObjectsSpawner.OnRestart -= ReturnToPool;
            }

            public void Init(RectTransform container, float maxDistance, FlyObjectsSpawner flyObjectsSpawner)
            {
                _container = container;
                _destroyChecking = false;
                IsActiveObject = false;
                _maxDistance = maxDistance;
                _flyObjectsSpawner = flyObjectsSpawner;
                
                _flyObjectsSpawner.OnRestart += ReturnToPool;

                // The five-second wait gives a new object time to move before distance checks can
                // pool it.
                Path = CPath.Create().Wait(5).Action(() =>
                {
                    _destroyChecking = true;
                });
                
            }

            public void SetMaxSpeed(float speed)
            {
                _maxSpeed = speed;
            }

            public void SetRateSpeed(float speedRate)
            {
                _rateSpeed = speedRate;
            }

            public void SetRotateSpeed(float speed)
            {
                _rotateSpeed = speed;
            }

            public void SetDirection(Vector2 dir)
            {
                _direction = dir;
                // Normalized so _maxSpeed and the rate alone decide the movement speed.
                _direction.Normalize();
            }

            public virtual void SetColor(Color color)
            {
                _icon.color = color;
            }

            public void SetStartRotate(float value)
            {
                _rt.Rotate(new Vector3(0, 0, value));
            }

            private void ReturnToPool()
            {
                // The guard makes a second return, from restart and distance check together, do
                // nothing.
                if (!IsActiveObject)
                {
                    return;
                }

                _flyObjectsSpawner.ReturnObjectToPool(this);
                IsActiveObject = false;
                // Scale is reset because each spawn multiplies the current scale by a random size
                // factor, which would otherwise build up over reuses.
                transform.localScale = Vector3.one;
                transform.localRotation = Quaternion.identity;
            }

            private void CheckDestroy()
            {
                if (!_destroyChecking)
                    return;

                if (IsOutOfContainer() && IsActiveObject)
                {
                    ReturnToPool();
                }
            }

            private bool IsOutOfContainer()
            {
                // Compares world positions with _maxDistance, which the spawner measures in world
                // space.
                return Vector2.Distance(_rt.position, _container.position) > _maxDistance;
            }
        }
    }
}
