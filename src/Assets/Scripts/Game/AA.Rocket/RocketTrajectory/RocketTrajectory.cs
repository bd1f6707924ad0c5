/*
 * Animates the rocket on the trajectory panel. Each frame while running, it samples two launch
 * curves against the seconds since play started, turns them into a normalized direction, stretches
 * the fill rect's anchorMax to it, points the rocket along it, and publishes a speed value and the
 * background direction to the model. Once both launch values reach about 1, it switches to the
 * ping-pong curves, whose clock runs faster while hyper speed is on. Bet resets the rocket to the
 * local position captured in Start. Play restarts the clocks and loop sounds. Lose waits 0.1 s,
 * then sends the rocket forward along its up vector and plays the lose animation.
 */
using UnityEngine;
using RocketGame.Game.Base.Binders.Components;
using RocketGame.UI.State;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Core;

namespace RocketGame.Trajectory
{
    public class RocketTrajectory : ARocketStateBehaviour
    {
        /// <summary>
        /// Applied both to the launch-phase speed value and to the rate at which the ping-pong
        /// clock advances while hyper speed is active.
        /// </summary>
        private const float HYPER_SPEED_MULTIPLIER = 3f;

        // Перемещение кнвы
        [SerializeField] protected RectTransform m_FillTrajectory;
        // Вращение рокеты
        [SerializeField] protected RectTransform m_Rocket;
        /// <summary>
        /// Moved to the rocket's world position on every running frame.
        /// </summary>
        [SerializeField] protected RectTransform m_DropPoint;

        // Скорость на эту точку
        [SerializeField] protected AnimationCurve SpeedX;
        /// <summary>
        /// Sampled with SpeedX at seconds since play start. The launch phase ends only when both
        /// curves return at least 0.999, so both must reach that value for ping-pong to begin.
        /// </summary>
        [SerializeField] protected AnimationCurve SpeedY;
		[SerializeField] protected AnimationCurve PingPongX;
        [SerializeField] protected AnimationCurve PingPongY;

        [Range(0, 1)]
        [SerializeField] private float m_Ratio = 1;
        /// <summary>
        /// Added to the y of the rotation vector after it is normalized, which tilts the rocket's
        /// up direction by a fixed amount.
        /// </summary>
        [SerializeField] protected float _rocketOffsetAngle;

        [Header("Lose")]
        [SerializeField] private float _speedFlyOut = 6000f;
        [SerializeField] private AxAnim _trajectoryLoseAnim;

        private ParticleSystem.MainModule[] _fireModules;

        /// <summary>
        /// Time.time at which the current phase began: play start for the launch curves, or the
        /// switch to ping-pong.
        /// </summary>
        private float _time;
        /// <summary>
        /// Ping-pong clock in scaled seconds. It grows by real elapsed time times the hyper
        /// multiplier, so toggling hyper speed changes the rate without a jump in curve position.
        /// </summary>
        private float _lastPingPongTime;
        /// <summary>
        /// Real time of the previous ping-pong step; the next step measures elapsed time from here.
        /// </summary>
        private float _lastPingPongCheckTime;
        private bool _isPingPongStart = false;

        private Vector2 _normalizedDirection;

        private bool _isRun;

        private Vector3 _rocketStartPos;
        private bool _isHyperSpeed = false;
        private bool _isPlayingState;

        private float _speed;
        /// <summary>
        /// Every assignment also writes the value to the model key RocketTrajectorySpeed, so
        /// listeners see each change.
        /// </summary>
        protected float RocketSpeed
        {
            get => _speed;
            set
            {
                _speed = value;
                Model.Set("RocketTrajectorySpeed", _speed);
            }
        }

        /// <summary>
        /// Registers Init for Awake, StartThis for Start and Animate for each Update through the
        /// base class's lifecycle lists.
        /// </summary>
        public RocketTrajectory()
        {
            AddAwake(Init);
            AddStart(StartThis);
            AddUpdate(Animate);
        }

        private void Init()
        {
        }

        private void StartThis()
        {
            // Captures the rocket's scene position as the point every reset returns to.
            _rocketStartPos = m_Rocket.localPosition;
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<bool>("OnHyperSpeedStateChanged", SetHyperSpeedAnimation);
        }

        private void SetHyperSpeedAnimation(bool isActive)
        {
            _isHyperSpeed = isActive;
        }

        protected override void SetBetStatus()
        {
            _isPlayingState = false;
            Path = null;
            _trajectoryLoseAnim.ResetThis();
            RocketSetStartPos();
            _isRun = false;
            _isPingPongStart = false;
            // Zero is clamped to (0, 0.24), which is the resting pose for both the fill and the
            // rocket.
            SetNormalizedDirection(Vector2.zero);
        }

        protected override void SetPlayStatus()
        {
            Path = null;
            _isPlayingState = true;
            _trajectoryLoseAnim.ResetThis();
            RocketSetStartPos();
            // The launch curves are sampled from zero starting now.
            _time = Time.time;
            _lastPingPongTime = 0f;
            _lastPingPongCheckTime = _time;
            _isRun = true;
            _normalizedDirection = Vector2.zero;
            RocketSpeed = 0f;

            if (gameObject.activeInHierarchy)
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", "rocket_start");
                Model.EventManager.Invoke("OnSoundManagerLoop", "rocket_active");

            }
        }

        protected override void SetLoseStatus()
        {
            // With no play phase seen before this lose, the sequence first runs SetPlayStatus to
            // reset clocks and sounds, then waits 0.1 s before flying out. Otherwise it only waits
            // 0.1 s.
            Path = CPath.Create();

            if (!_isPlayingState)
            {
                _isPlayingState = false;
                Path.Action(SetPlayStatus)
                    .Wait(0.1f)
                    .Action(() =>
                    {
                        RocketFlyOut();
                        _trajectoryLoseAnim.Play();

                        // Clearing _isRun stops Animate, so the curves no longer override the
                        // rocket's rotation while it flies out.
                        _isRun = false;
                        _isPingPongStart = false;
                    });
            }
            else
            {
                Path.Wait(0.1f)
                    .Action(() =>
                    {
                        RocketFlyOut();
                        _trajectoryLoseAnim.Play();

                        _isRun = false;
                        _isPingPongStart = false;
                    });
            }
        }

        /// <summary>
        /// In the launch phase, speed = 0.25 + (x + y) × 3.75, times 3 in hyper speed. For example,
        /// x = y = 0.5 gives 4.0 normally and 11.5 in hyper. Both at 1 gives 7.75.
        /// </summary>
        private void Animate()
        {
            if (!_isRun) return;
            m_DropPoint.position = m_Rocket.position;


            if (!_isPingPongStart)
            {
                // Seconds since play started, in real time; hyper speed does not speed up the
                // launch curves.
                var time = Time.time - _time;
                _normalizedDirection.x = SpeedX.Evaluate(time);
                _normalizedDirection.y = SpeedY.Evaluate(time);

                // Magic number, will work for now
                // Мэджик намбер, будет работать пока что
                RocketSpeed = 0.25f + (_normalizedDirection.x + _normalizedDirection.y) * 3.75f * (_isHyperSpeed ? HYPER_SPEED_MULTIPLIER : 1);


                // If the rocket has finished flying, start ping pong
                // Если ракета закончила полет, старт пинг понга
                if (_normalizedDirection.y >= 0.999f && _normalizedDirection.x >= 0.999f)
                {
                    // Both clocks are reset so the ping-pong curves are sampled from zero.
                    _isPingPongStart = true;
                    _time = Time.time;
                    _lastPingPongTime = 0f;
                    _lastPingPongCheckTime = _time;
                }
            }
            else if (_isPingPongStart)
            {
                // Calculate the time that the timer gave 
                // Калучаем время которое таймер дал
                float currentTime = Time.time;
                // A 0.02 s frame with hyper speed on adds 0.06 to the ping-pong clock.
                float checkTime = (currentTime - _lastPingPongCheckTime) * (_isHyperSpeed ? HYPER_SPEED_MULTIPLIER : 1);

                _lastPingPongTime += checkTime;
                _lastPingPongCheckTime = currentTime;

                _normalizedDirection.x = PingPongX.Evaluate(_lastPingPongTime);
                _normalizedDirection.y = PingPongY.Evaluate(_lastPingPongTime);
            }

            // Applied in both phases, but the background direction is published only during
            // launch.
            SetNormalizedDirection(_normalizedDirection);
        }

        /// <summary>
        /// Stops the start and loop sounds and plays the end sound, then replaces Path with a 2 s
        /// sequence that pushes the rocket forward.
        /// </summary>
        private void RocketFlyOut()
        {
            if (gameObject.activeInHierarchy)
            {
                Model.EventManager.Invoke("OnSoundManagerPlay", "rocket_end");
                Model.EventManager.Invoke("OnSoundManagerStop", "rocket_start");
                Model.EventManager.Invoke("OnSoundManagerStop", "rocket_active");
            }

            // Limit the speed at which the rocket flies forward
            // Ограничиваем скорость, с который ракета улетает вперед.
            Path = CPath.Create().EasingLinear(2, 0, 1,
                _ =>
                {
                    // The eased value is ignored. Each callback moves the rocket by _speedFlyOut ×
                    // deltaTime along its up vector, e.g. 6000 × 0.016 = 96 units.
                    m_Rocket.localPosition = m_Rocket.localPosition
                        + m_Rocket.up * (_speedFlyOut * Time.deltaTime);
                });
        }

        private void RocketSetStartPos()
        {
            m_Rocket.localPosition = _rocketStartPos;
        }

        private void SetNormalizedDirection(Vector2 value)
        {
            // minimum 0.24f cannot be less than it is
            value.x = Mathf.Clamp(value.x, 0f, 1.1f);
            // x is limited to 0..1.1 and y to 0.24..1.2, so the fill never collapses below 0.24 in
            // height.
            value.y = Mathf.Clamp(value.y, 0.24f, 1.2f);
            _normalizedDirection = value;

            m_FillTrajectory.anchorMax = _normalizedDirection;

            // Shifting y down by 0.24 makes the resting value (0, 0.24) a zero vector, so at rest
            // the rocket's up comes from _rocketOffsetAngle alone. (1, 1) becomes (1, 0.76), which
            // normalizes to about (0.796, 0.605).
            var rotate = _normalizedDirection + Vector2.down * 0.24f;
            rotate = rotate.normalized;
            rotate.y += _rocketOffsetAngle;

            m_Rocket.up = rotate;

            // During ping-pong the background keeps the last direction sent during launch.
            if (!_isPingPongStart)
            {
                Model.Set("BackgroundDirection", _normalizedDirection);
            }
        }
    }
}
