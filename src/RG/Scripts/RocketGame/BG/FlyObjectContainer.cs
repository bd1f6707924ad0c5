/*
 * Spawns, moves and recycles pooled FlyObjects according to global progress. FlyObjectSpawnData
 * holds the serialized prefab and ranges, and each of its random properties draws a new value on
 * every read. On Start, the spawner measures the allowed distance, starts a self-repeating Spawn
 * on its path and builds a pool of MaxSpawn objects. SetProgress maps global progress into a local
 * rate inside spawnProgressRange, which sets spawn interval, object speed and color. Run and Stop
 * toggle spawning, and ResetThis raises OnRestart so every active object returns itself to the
 * pool.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using Random = UnityEngine.Random;

namespace RocketGame
{
    namespace Bg
    {
        [Serializable]
        public class FlyObjectSpawnData
        {
            [SerializeField] private FlyObject objects;

            [SerializeField] private int maxSpawn = 1;
            [SerializeField] private Vector2 speedRandom = new Vector2(0, 1);
            [SerializeField] private Vector2 timeSpawnRandom = new Vector2(0.5f, 2f);
            [SerializeField] private Vector2 rotateSpeedRandom = new Vector2(0, 20);
            [SerializeField] private Vector2 sizeRateRandom = new Vector2(1, 1);

            public int MaxSpawn => maxSpawn;

            /// <summary>
            /// Each read returns a new random value, so callers get different results from repeated
            /// reads.
            /// </summary>
            public float SpeedRandom => Random.Range(speedRandom.x, speedRandom.y);
            public float TimeSpawnRandom => Random.Range(timeSpawnRandom.x, timeSpawnRandom.y);
            public float RotateSpeedRandom => Random.Range(rotateSpeedRandom.x, rotateSpeedRandom.y);
            public float SizeRateRandom => Random.Range(sizeRateRandom.x, sizeRateRandom.y);

            public FlyObject GetItem()
            {
                return objects;
            }
        }

        public class FlyObjectsSpawner : MonoBehaviourTool, IObjectProgress
        {
            public event Action OnRestart;

            public FlyObjectSpawnData data;
            /// <summary>
            /// Global progress window in which spawning is allowed; it is also mapped onto the 0..1
            /// local rate.
            /// </summary>
            public Vector2 spawnProgressRange = new(0.0f, 1.0f);
            public Vector2 speedRateRange = new(0.0f, 1.0f);
            /// <summary>
            /// Multiplies spawn intervals: 1 at the start of the window down to 0.5 at its end, so
            /// spawning doubles in frequency.
            /// </summary>
            public Vector2 spawnTimeRateRange = new(1f, 0.5f);
            public Vector2 startRotateRange = new(-360f, 360f);
            public Vector2 dir = new(-1, 0f);
            public Gradient color;

            private Vector3 _posStart;
            private float _globalProgressRate;
            private float _localProgressRate;
            private float _maxDistance;
            private bool _availableSpawn;

            private RectTransform _rt;

            /// <summary>
            /// Inactive pooled objects ready to be reused.
            /// </summary>
            private Queue<FlyObject> _spawned;
            /// <summary>
            /// Objects currently on screen; their count caps spawning at MaxSpawn.
            /// </summary>
            private HashSet<FlyObject> _activeFlyObjects;

            public FlyObjectsSpawner()
            {
                AddAwake(AwakeThis);
                AddStart(StartThis);
            }
            

            private void AwakeThis()
            {
                _rt = GetComponent<RectTransform>();
                _spawned = new Queue<FlyObject>();
                _activeFlyObjects = new HashSet<FlyObject>();
            }

            private void StartThis()
            {
                _maxDistance = GetMaxDistanceForObjects();
                Path = CPath.Create();
                // The first Spawn action is queued on the path; Spawn then queues its own next
                // call, so the loop keeps going for the spawner's lifetime.
                Path.Action(Spawn);

                GeneratePoolObjects();
            }

            public void Run()
            {
                _availableSpawn = true;
            }

            public void Stop()
            {
                _availableSpawn = false;
            }

            public void ResetThis()
            {
                _availableSpawn = false;
                _globalProgressRate = 0;
                _localProgressRate = 0;
                // Each subscribed active object calls ReturnObjectToPool, which removes it from
                // the set; the Clear then leaves the set empty either way.
                OnRestart?.Invoke();
                _activeFlyObjects.Clear();
            }

            public void ReturnObjectToPool(FlyObject flyObject)
            {
                flyObject.IsActiveObject = false;
                flyObject.gameObject.SetActive(false);
                _spawned.Enqueue(flyObject);
                _activeFlyObjects.Remove(flyObject);
            }

            public void SetProgress(float globalProgress)
            {
                // Null until Awake has run, so calls that come earlier are ignored.
                if (_activeFlyObjects is null)
                {
                    return;
                }
                
                if (!_availableSpawn)
                {
                    // While spawning is off, raw global progress drives rate and rotation, and the
                    // stored progress, and so the color, stay frozen.
                    foreach (var flyObject in _activeFlyObjects)
                    {
                        if (flyObject.IsActiveObject)
                        {
                            flyObject.SetRotateSpeed(globalProgress);
                            flyObject.SetRateSpeed(globalProgress);
                        }
                    }

                    return;
                }

                // Stored so spawn checks, new objects' color and spawn timing all use the latest
                // progress.
                _globalProgressRate = globalProgress;
                _localProgressRate = CalculateLocalRate(globalProgress);
                
                foreach (var flyObject in _activeFlyObjects)
                {
                    if (flyObject.IsActiveObject)
                    {
                        float speedRate = GetCurrentSpeedRate();
                        flyObject.SetColor(color.Evaluate(_globalProgressRate));
                        flyObject.SetRateSpeed(speedRate);
                    }
                }
            }

            private void GeneratePoolObjects()
            {
                // Each pooled object gets its own random maximum and rotate speed, which it keeps
                // while it is reused.
                for (var i = 0; i < data.MaxSpawn; i++)
                {
                    FlyObject flyObject = Instantiate(data.GetItem(), _rt.position, Quaternion.identity,
                        _rt);
                    flyObject.transform.localPosition = GetSpawnPos();
                    flyObject.Init(_rt, _maxDistance, this);
                    flyObject.gameObject.SetActive(false);
                    flyObject.SetMaxSpeed(data.SpeedRandom);
                    flyObject.SetRotateSpeed(data.RotateSpeedRandom);
                    _spawned.Enqueue(flyObject);
                }
            }

            private FlyObject GetFlyObject()
            {
                // Grows the pool by one when no inactive object is left.
                if (_spawned.Count == 0)
                {
                    _spawned.Enqueue(Instantiate(data.GetItem(), _rt.position, Quaternion.identity,
                        _rt));
                }
                FlyObject flyObject = _spawned.Dequeue();
                flyObject.SetRateSpeed(GetCurrentSpeedRate());
                flyObject.SetDirection(dir);
                // Multiplies the current scale; ReturnToPool resets it to one before reuse.
                flyObject.transform.localScale *= data.SizeRateRandom;
                flyObject.gameObject.SetActive(true);
                flyObject.SetColor(color.Evaluate(_globalProgressRate));
                flyObject.SetStartRotate(Random.Range(startRotateRange.x,startRotateRange.y));
                flyObject.transform.localPosition = GetSpawnPos();
                flyObject.IsActiveObject = true;
                
                return flyObject;
            }

            private void Spawn()
            {
                if (IsCanSpawn())
                {
                    _activeFlyObjects.Add(GetFlyObject());
                    // For example, a random base time of 1.2 at local rate 0.5 gives a factor of
                    // lerp(1, 0.5, 0.5) = 0.75, so the next spawn comes in 0.9 seconds.
                    Path.Wait(data.TimeSpawnRandom * GetSpawnTimeRate()).Action(Spawn);
                }
                else
                {
                    // When spawning is not possible, the loop polls again in half a second instead
                    // of stopping.
                    Path.Wait(0.5f).Action(Spawn);
                }
            }

            private Vector3 GetSpawnPos()
            {
                Vector3[] targetCorners = new Vector3[4];
                _rt.GetLocalCorners(targetCorners);

                // GetLocalCorners orders corners bottom-left, top-left, top-right, bottom-right,
                // so this picks a random point on the right edge.
                Vector3 pos = Vector3.Lerp(targetCorners[2], targetCorners[3], Random.Range(0, 1f));
                return pos;
            }

            private float GetMaxDistanceForObjects()
            {
                Vector3[] targetCornersStart = new Vector3[4];
                _rt.GetWorldCorners(targetCornersStart);
                // Distance from the centre to the bottom-left corner is half the diagonal, so
                // objects are pooled once they are farther from the centre than any corner.
                return Vector3.Distance(_rt.transform.position, targetCornersStart[0]);
            }

            private float CalculateLocalRate(float globalRate)
            {
                // For example, a range of (0.2, 0.6) and global 0.4 give 0.5; values below 0.2
                // give 0 and values above 0.6 give 1.
                return Mathf.Clamp01((globalRate - spawnProgressRange.x) /
                                     (spawnProgressRange.y - spawnProgressRange.x));
            }
            
            private float GetCurrentSpeedRate()
            {
                return Mathf.Lerp(speedRateRange.x, speedRateRange.y, _localProgressRate);
            }

            private float GetSpawnTimeRate()
            {
                return Mathf.Lerp(spawnTimeRateRange.x, spawnTimeRateRange.y, _localProgressRate);
            }

            private bool IsCanSpawn()
            {
                // Spawning needs room under MaxSpawn, spawning switched on by Run, and global
                // progress inside spawnProgressRange, endpoints included.
                return _activeFlyObjects.Count < data.MaxSpawn && _availableSpawn && _globalProgressRate >= spawnProgressRange.x && _globalProgressRate <= spawnProgressRange.y;
            }
        }
    }
}
