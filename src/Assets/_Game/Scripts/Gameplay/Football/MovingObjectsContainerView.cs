/*
 * Scrolls a ring of equally sized chunks along local Z so a few pieces form an endless track. The
 * offset grows by curve speed times _speedMultiplier times frame time between the character's
 * start and stop events. It wraps at chunk count times chunk size. Each frame the chunks are laid
 * out again from the one under the current position, with one chunk kept behind.
 */
using org.ElvoMex.Core;

using RocketGame.Bg;

using UnityEngine;

namespace RocketFootball.Gameplay
{
    public class MovingObjectsContainerView : Binder, IObjectProgressOnly
    {
        [SerializeField]
        private Transform[] _movingObjects;

        [Header("Options")]
        [SerializeField]
        protected float _startProgress = 3;
        [SerializeField]
        protected float _speedMultiplier = 5;
        [SerializeField]
        protected float _movingObjectSize = 15;

        [SerializeField]
        protected AnimationCurve _speedCurve;

        [SerializeField]
        private float _currentProgress;
        private float _speed;
        private bool _needMove;

        /// <summary>
        /// With 4 chunks of size 15, the offset wraps at 60.
        /// </summary>
        private float MaxChunkPos => (_movingObjects?.Length ?? 0) * _movingObjectSize;

        public MovingObjectsContainerView()
        {
            AddUpdate(UpdateThis);
        }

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
            if (!_needMove || _speed <= 0)
                return;

            float delta = _speed * _speedMultiplier * Time.deltaTime;

            _currentProgress += delta;
            _currentProgress %= MaxChunkPos;
            UpdateChunksPositions();
        }

        private void UpdateChunksPositions()
        {
            // With 4 chunks of size 15, offset 20 and _startProgress 3, position 23 gives
            // overheadIndex 1 and a base Z of -8. Chunk 1 then sits at -8, chunk 2 at 7 and chunk
            // 3 at 22, and chunk 0 is placed one size back at -23.
            float currentPosition = _currentProgress + _startProgress;

            int overheadIndex = Mathf.FloorToInt(currentPosition / _movingObjectSize);
            int arraySize = _movingObjects.Length;
            int arraySizeToLastElement = arraySize - 1;

            float overheadPositionZ = -(currentPosition - overheadIndex * _movingObjectSize);

            for (int i = 0; i < arraySizeToLastElement; i++)
            {
                int currentChunk = (overheadIndex + i) % arraySize;
                _movingObjects[currentChunk].localPosition = new Vector3(0, 0, overheadPositionZ + i * _movingObjectSize);
            }

            int lastElementIndex = (overheadIndex + arraySizeToLastElement) % arraySize;
            _movingObjects[lastElementIndex].localPosition = new Vector3(0, 0, overheadPositionZ - _movingObjectSize);
        }
    }
}
