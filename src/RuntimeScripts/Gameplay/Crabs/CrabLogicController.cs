/*
 * Plays an endless crab routine built from inspector-defined steps. Each refill of the queue keeps
 * every Move step, and keeps other steps either always or by a probability roll. CheckNextElement
 * takes one step and lets it append tweens or waits to _mainPath and walk-blend tweens to Path. It
 * then appends itself to _mainPath, so the next step starts when the current one ends. An empty
 * queue is refilled, so the routine repeats with fresh rolls. A Move turns the shorter way and may
 * walk backward, driving a signed walk parameter.
 */
using System.Collections.Generic;

using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;

using UnityEngine;

namespace RocketFootball.Gameplay.Crabs
{
    public class CrabLogicController : MonoBehaviourTool
    {
        [SerializeField]
        private Transform _crabObjectTransform;

        [SerializeField]
        private Animator _crabAnimator;

        [SerializeField]
        private CrabLogicElement[] _logicSequence;

        #region Constants

        private const string WALK_VALUE = "Walk R-L";
        private const string WALK_BOOL = "Walk";
        private const string EAT_BOOL = "Eat";
        private const string LOOK_AROUND_BOOL = "Look around";

        private const float ACCELERATION_TIME = 0.1f;

        #endregion Constants

        /// <summary>
        /// Carries the movement, rotation and wait tweens plus the chaining callback, while Path
        /// carries only the walk-parameter ramps, so the two run side by side.
        /// </summary>
        private CPath _mainPath;

        private Queue<CrabLogicElement> _logicQueue = new Queue<CrabLogicElement>(4);

        public CrabLogicController()
        {
            AddAwake(AwakeThis);
        }

        #region AwakeThis

        private void AwakeThis()
        {
            RefreshSequence();
            _mainPath = CreateNewPath(false);
            Path = new CPath();
            CheckNextElement();
        }

        private void CheckNextElement()
        {
            // The second check ends the chain when nothing was queued, as with an empty sequence
            // or one without Move steps whose rolls all failed.
            if (_logicQueue.Count == 0)
                RefreshSequence();

            if (_logicQueue.Count == 0)
                return;

            var element = _logicQueue.Dequeue();
            CrabLogicElement nextElement = null;

            // The next step is only peeked, so a Move can tell whether another Move follows and
            // skip its slow-down.
            if (_logicQueue.Count > 0)
                nextElement = _logicQueue.Peek();

            element.Execute(_mainPath, Path, _crabObjectTransform, _crabAnimator, nextElement);

            // Appended after the step's own tweens, so it runs once they have played out.
            _mainPath.Action(CheckNextElement);
        }

        private void RefreshSequence()
        {
            _logicQueue.Clear();

            for (int i = 0; i < _logicSequence.Length; i++)
            {
                // Probabilities are rolled again on every refill, so optional steps vary from pass
                // to pass.
                if (_logicSequence[i].NeedAddToQueue())
                    _logicQueue.Enqueue(_logicSequence[i]);
            }
        }

        #endregion AwakeThis

        #region Types

        /// <summary>
        /// One configurable step of the routine; which fields matter depends on _logicType and
        /// _moveType.
        /// </summary>
        [System.Serializable]
        private class CrabLogicElement
        {
            public enum CrabLogicElementType
            {
                Move,
                Wait,
                LookAround,
                Eat
            }

            private enum CrabMoveType
            {
                LocalPos,
                Transform
            }

            [SerializeField]
            private CrabLogicElementType _logicType;

            [SerializeField]
            private CrabMoveType _moveType = CrabMoveType.Transform;
            [SerializeField]
            private Vector3 _moveLocalPosition;
            [SerializeField]
            private Transform _moveLocalTransform;
            [SerializeField, Tooltip("Расстояние в юнити единицах в секунду")]
            private float _moveSpeed = 0.8f;
            [SerializeField]
            private bool _simultaneousRotation;
            [SerializeField, Tooltip("Градусы в секунду")]
            private float _rotationSpeed = 50f;
            [SerializeField, Range(0f, 1f)]
            private float _animationSpeed = 1f;

            [SerializeField]
            private bool _randomTime;
            [SerializeField]
            private float _minRandomTime = 2;
            [SerializeField]
            private float _maxRandomTime = 2;
            [SerializeField]
            private float _time = 2;

            [SerializeField]
            private bool _randomProbability;
            [SerializeField, Range(0f, 1f)]
            private float _probability = 1;

            public bool NeedAddToQueue()
            {
                // Move steps always pass. Others with _randomProbability set pass with chance
                // _probability, so 0.3 keeps a Wait in about three refills out of ten.
                return _logicType == CrabLogicElementType.Move || !_randomProbability || RandomBool(_probability);
            }

            public void Execute(CPath mainPath, CPath animationPath, Transform crabTransform, Animator animator, CrabLogicElement nextElement)
            {
                switch (_logicType)
                {
                    case CrabLogicElementType.Move:
                        {
                            //Get data
                            Vector3 startPos = crabTransform.localPosition;
                            Vector3 endPos;

                            switch (_moveType)
                            {
                                case CrabMoveType.LocalPos:
                                    endPos = _moveLocalPosition;
                                    break;

                                case CrabMoveType.Transform:
                                    endPos = _moveLocalTransform.localPosition;
                                    break;

                                default:
                                    endPos = _moveLocalPosition;
                                    break;
                            }

                            //Compute common values

                            Vector3 diff = endPos - startPos;
                            float distance = diff.magnitude;

                            // At the default speed of 0.8, a distance of 2 takes 2.5 seconds.
                            float moveTime = distance / _moveSpeed;

                            Vector3 normalizedDiff = diff.normalized;

                            Quaternion normalQuat = Quaternion.LookRotation(normalizedDiff, Vector3.up);
                            float normalQuatY = normalQuat.eulerAngles.y;

                            Quaternion inverseQuat = Quaternion.LookRotation(-normalizedDiff, Vector3.up);
                            float inverseQuatY = inverseQuat.eulerAngles.y;

                            float currentRotationY = crabTransform.rotation.eulerAngles.y;

                            // The crab may face along the path or against it, whichever needs less
                            // turning. From heading 0 toward a target at 170 degrees, the
                            // differences are 170 and -10, so it turns -10 degrees and walks with
                            // a parameter of -1.
                            float normalQuatDiff = Mathf.DeltaAngle(currentRotationY, normalQuatY);
                            float inverseQuatDiff = Mathf.DeltaAngle(currentRotationY, inverseQuatY);

                            float rotationDiff;
                            float walkSpeedMax;

                            if (Mathf.Abs(normalQuatDiff) < Mathf.Abs(inverseQuatDiff))
                            {
                                rotationDiff = normalQuatDiff;
                                walkSpeedMax = 1f;
                            }
                            else
                            {
                                rotationDiff = inverseQuatDiff;
                                walkSpeedMax = -1f;
                            }

                            // At the default 50 degrees per second, a 10 degree turn takes 0.2
                            // seconds.
                            float rotationTime = Mathf.Abs(rotationDiff) / _rotationSpeed;

                            animator.SetBool(EAT_BOOL, false);
                            animator.SetBool(LOOK_AROUND_BOOL, false);
                            animator.SetBool(WALK_BOOL, true);

                            float totalTime;

                            // Sequential mode turns first and then moves, so the step lasts the
                            // sum of both times.
                            if (!_simultaneousRotation)
                            {
                                //Start after rotation
                                mainPath
                                    .EasingLinear(rotationTime, 0f, 1f, (float progress) =>
                                        {
                                            crabTransform.rotation = Quaternion.Euler(0f,
                                                currentRotationY + Mathf.Lerp(0f, rotationDiff, progress), 0f);
                                        })
                                    .EasingLinear(moveTime, 0f, 1f, (float progress) =>
                                        {
                                            crabTransform.localPosition = Vector3.Lerp(startPos, endPos, progress);
                                        });

                                totalTime = rotationTime + moveTime;
                            }
                            else
                            {
                                //Sync moving and rotation
                                totalTime = Mathf.Max(moveTime, rotationTime);
                                float moveRatio = totalTime / moveTime;
                                float rotationRatio = totalTime / rotationTime;
                                mainPath
                                    .EasingLinear(totalTime, 0f, 1f, (float progress) =>
                                    {
                                        crabTransform.localPosition = Vector3.Lerp(startPos, endPos, Mathf.Clamp01(progress * moveRatio));
                                        crabTransform.rotation = Quaternion.Euler(0f,
                                            currentRotationY + Mathf.Lerp(0f, rotationDiff, Mathf.Clamp01(progress * rotationRatio)), 0f);
                                    });
                            }

                            //Animation 
                            float acceleration = totalTime >= 0.2f ? ACCELERATION_TIME : totalTime * 0.5f;

                            // The speed-up ramp starts from the current signed walk value. It is
                            // skipped when that value is already above 0.9 in the chosen
                            // direction, as when a Move follows another Move.
                            if (animator.GetFloat(WALK_VALUE) * walkSpeedMax <= 0.9f)
                                animationPath.EasingLinear(acceleration, animator.GetFloat(WALK_VALUE) * walkSpeedMax, 1f, (float progress) =>
                                {
                                    animator.SetFloat(WALK_VALUE, progress * walkSpeedMax);
                                });

                            // Holds the walk value so this step's animation tweens span about
                            // totalTime, keeping the blend roughly aligned with _mainPath.
                            animationPath.Wait(totalTime - 2 * acceleration);

                            // Slows down only before a non-Move step or at the end of the queue,
                            // so chained moves keep walking.
                            if (nextElement == null || nextElement._logicType != CrabLogicElementType.Move)
                                animationPath.EasingLinear(acceleration, 1f, 0f, (float progress) =>
                                {
                                    animator.SetFloat(WALK_VALUE, progress * walkSpeedMax);
                                });

                            animator.speed = _animationSpeed;
                        }
                        break;

                    case CrabLogicElementType.Wait:
                    case CrabLogicElementType.LookAround:
                    case CrabLogicElementType.Eat:
                        // Exactly one of the three bools is true; a Wait sets Walk with a walk
                        // value of 0.
                        animator.SetBool(EAT_BOOL, _logicType == CrabLogicElementType.Eat);
                        animator.SetBool(LOOK_AROUND_BOOL, _logicType == CrabLogicElementType.LookAround);
                        animator.SetBool(WALK_BOOL, _logicType == CrabLogicElementType.Wait);
                        animator.SetFloat(WALK_VALUE, 0f);
                        animator.speed = 1f;

                        //Wait random time
                        if (_randomTime)
                        {
                            // The float overload of Random.Range includes both bounds, and the
                            // equal defaults of 2 give a fixed two seconds.
                            mainPath.Wait(Random.Range(_minRandomTime, _maxRandomTime));
                        }
                        else
                        {
                            mainPath.Wait(_time);
                        }
                        break;

                    default:
                        break;
                }
            }

            private bool RandomBool(float probability = 0.5f)
            {
                return Random.Range(0f, 1f) < probability;
            }
        }

        #endregion
    }
}
