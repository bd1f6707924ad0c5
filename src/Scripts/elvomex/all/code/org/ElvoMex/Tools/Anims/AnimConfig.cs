/*
 * Serializable settings block, edited in the Inspector, that drives scripted transform animations.
 * It holds a duration and an easing type, then scale, rotation and movement sections, each
 * switched on by its own flag. Consumers evaluate the curves at a progress value between 0 and 1.
 * When the WithCurves flags are off, rotation and movement can instead use per-second speed
 * vectors.
 */
using System;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    [Serializable]
    public class AnimConfig
    {
        /// <summary>
        /// Duration in seconds of one pass from progress 0 to progress 1.
        /// </summary>
        [SerializeField, Header("COMMON")] private float _timeAnim = 0;
        [SerializeField] private EEasingType _easingType;
        
        /// <summary>
        /// When _scale3d is false, only _scale is used, as a uniform factor. When it is true, the
        /// three axis curves are used and _scale is ignored.
        /// </summary>
        [SerializeField, Header("SCALE")] private bool _scaleAnim;
        [SerializeField] private bool _scale3d;
        /// <summary>
        /// Default curves are flat at 1 over the range 0 to 1, so an enabled but unedited scale
        /// section keeps scale 1 at every progress value.
        /// </summary>
        [SerializeField] private AnimationCurve _scale = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _scaleX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _scaleY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _scaleZ = AnimationCurve.Linear(0, 1, 1, 1);

        [SerializeField, Space, Header("ROTATE")] private bool _rotateAnim;
        [SerializeField] private bool _rotateWithCurves;
        /// <summary>
        /// Euler degrees per second added each frame when rotation runs without curves.
        /// </summary>
        [SerializeField] private Vector3 _rotateSpeeder;
        /// <summary>
        /// Rotation curves give absolute local Euler angles, so the default value of 1 sets one
        /// degree on each axis rather than leaving the rotation unchanged.
        /// </summary>
        [SerializeField] private AnimationCurve _rotateX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _rotateY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _rotateZ = AnimationCurve.Linear(0, 1, 1, 1);

        [SerializeField, Space, Header("MOVE")] private bool _moveAnim;
        [SerializeField] private bool _moveWithCurves;
        /// <summary>
        /// Units per second added to local position each frame when movement runs without curves.
        /// </summary>
        [SerializeField] private Vector3 _moveSpeeder;
        /// <summary>
        /// Move curves set an absolute local position, so the defaults place the object at (1,1,1)
        /// relative to its parent.
        /// </summary>
        [SerializeField] private AnimationCurve _moveX = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _moveY = AnimationCurve.Linear(0, 1, 1, 1);
        [SerializeField] private AnimationCurve _moveZ = AnimationCurve.Linear(0, 1, 1, 1);

        /// <summary>
        /// These properties expose the serialized fields to code, so runtime changes alter the same
        /// values the Inspector edits.
        /// </summary>
        public float TimeAnim { get => _timeAnim; set => _timeAnim = value; }
        public EEasingType EasingType { get => _easingType; set => _easingType = value; }
        public bool ScaleAnim { get => _scaleAnim; set => _scaleAnim = value; }
        public bool Scale3d { get => _scale3d; set => _scale3d = value; }
        public AnimationCurve Scale { get => _scale; set => _scale = value; }
        public AnimationCurve ScaleX { get => _scaleX; set => _scaleX = value; }
        public AnimationCurve ScaleY { get => _scaleY; set => _scaleY = value; }
        public AnimationCurve ScaleZ { get => _scaleZ; set => _scaleZ = value; }
        public bool RotateAnim { get => _rotateAnim; set => _rotateAnim = value; }
        public bool RotateWithCurves { get => _rotateWithCurves; set => _rotateWithCurves = value; }
        public Vector3 RotateSpeeder { get => _rotateSpeeder; set => _rotateSpeeder = value; }
        public AnimationCurve RotateX { get => _rotateX; set => _rotateX = value; }
        public AnimationCurve RotateY { get => _rotateY; set => _rotateY = value; }
        public AnimationCurve RotateZ { get => _rotateZ; set => _rotateZ = value; }
        public bool MoveAnim { get => _moveAnim; set => _moveAnim = value; }
        public bool MoveWithCurves { get => _moveWithCurves; set => _moveWithCurves = value; }
        public Vector3 MoveSpeeder { get => _moveSpeeder; set => _moveSpeeder = value; }
        public AnimationCurve MoveX { get => _moveX; set => _moveX = value; }
        public AnimationCurve MoveY { get => _moveY; set => _moveY = value; }
        public AnimationCurve MoveZ { get => _moveZ; set => _moveZ = value; }
    }
}
