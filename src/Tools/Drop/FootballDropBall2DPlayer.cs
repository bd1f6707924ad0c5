/*
 * Animates a standalone ball that plays a launch sound on Start and flies along a quadratic Bezier
 * to an anchor, where it sits with its win animation. If the player has a ball anchor, it then
 * shrinks onto it and stays with a small idle animation. Otherwise it shrinks, sinks and destroys
 * its GameObject. SetPlayerIndex must be called before SetMove, since PlayMoveAnim reads the index
 * to find the ball anchor and to build the model flag keys.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace RocketFootball.Drop
{
    public class FootballDropBall2DPlayer : MonoBehaviourTool
    {
        [SerializeField]
        protected Transform _scaledObj;
        [SerializeField]
        protected Transform _bezierR;
        [SerializeField]
        protected Transform _bezierL;
        [SerializeField]
        protected AxAnim _animWinIdle;
        [SerializeField]
        protected AxAnim _animSmallIdle;
        [Space, SerializeField]
        protected float _timeBallStay = 2f;
        [SerializeField]
        protected float _timeBallStayAfter = 0.2f;

        public float MoveTime => 0.95f;
        /// <summary>
        /// Vertical offset added to the start point of the flight.
        /// </summary>
        public float offsetY;

        public AxAnim rotateAnim;

        const float SCALE_BALL_TIME = 0.6f;
        const float HIDE_BALL_TIME = 0.8f;

        /// <summary>
        /// Indices of 0 or below skip every model flag write.
        /// </summary>
        int _playerIndex;

        protected FootballDropBall2DPlayer()
        {
            // Registers StartThis with the base's start step.
            AddStart(StartThis);
        }

        private void StartThis()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", new object[]{"spaceman_launch"});
        }

        /// <summary>
        /// Quadratic Bezier B(f) = (1-f)²·currentPos + 2(1-f)f·bezierPoint + f²·targetPos; f=0
        /// gives the start and f=1 gives the target.
        /// </summary>
        protected virtual void BezierMove(float f, Vector3 bezierPoint, Vector3 targetPos, Vector3 currentPos)
        {
            float t = 1f - f;
            transform.position = (Mathf.Pow(t, 2f) * currentPos) + (2 * t * f * bezierPoint) + (Mathf.Pow(f, 2f) * targetPos);
        }

        public void SetPlayerIndex(int playerIndex)
        {
            _playerIndex = playerIndex;
        }

        public void SetMove(Transform anchor)
        {
            // The left control transform is used when the anchor lies to the right of the ball,
            // and the right one otherwise.
            PlayMoveAnim(anchor, anchor.position.x > transform.position.x ? _bezierL : _bezierR);
        }

        protected void PlayMoveAnim(Transform anchor, Transform bezier)
        {
            var currentPos = transform.position + Vector3.up * offsetY;
            var anchorPos = anchor.position;
            var bezierPoint = bezier.position;

            // When the anchor is within 100 units horizontally, the control point takes the
            // anchor's x, so the arc loses most of its sideways bulge.
            if (Mathf.Abs(anchor.position.x - transform.position.x) < 100) //It's if at the same XPos
                bezierPoint.x = anchor.position.x;

            BezierMove(0, bezierPoint, anchorPos, currentPos);

            // Looked up once when the move starts; null selects the shrink-and-destroy branch
            // below.
            var ballAnchor = Settings.Model.Get<Transform>($"P{_playerIndex}BallAnchor", null);
            // Captured by the lambda so the ring flag is set only once, on the first frame where f
            // reaches 0.9.
            var wasRingShowed = false;
            Path = EasingPath.EasingLinear(CPath.Create().Action(() => {
                transform.position = currentPos;
                rotateAnim.Play();
            }), MoveTime, 0, 1f, f => {
                BezierMove(f, bezierPoint, anchorPos, currentPos);
                if (!wasRingShowed && f >= 0.9f)
                {
                    wasRingShowed = true;
                    if (_playerIndex > 0)
                        Model.Set($"P{_playerIndex}NewBallRingShow", true);
                }
            })
            .Action(() => {
                _animWinIdle.Play();
                Model.EventManager.Invoke("OnSoundManagerPlay", new object[]{"spaceman_land"});
                if (_playerIndex > 0)
                    Model.Set($"P{_playerIndex}NewBallShow", true);
            })
            .Wait(_timeBallStay)
            .Action(() => {
                // After _timeBallStay the ring flag is cleared, and a further _timeBallStayAfter
                // (0.2 s) passes before the final step.
                if (_playerIndex > 0)
                    Model.Set($"P{_playerIndex}NewBallRingShow", false);
            })
            .Wait(_timeBallStayAfter);

            if (ballAnchor)
            {
                // Reparenting keeps the world position. f then runs from 1 to 0 over 0.6 s, so the
                // scale goes from 1 to 0.35 and the ball slides from the anchor onto ballAnchor.
                // It is not destroyed.
                EasingPath.EasingLinear(Path.Action(() => {
                            _animWinIdle.Stop();
                            if (_playerIndex > 0)
                                Model.Set($"P{_playerIndex}NewBallShow", false);
                            transform.SetParent(ballAnchor, true);
                            }), SCALE_BALL_TIME, 1f, 0f, f => {
                            var scale = Mathf.Lerp(0.35f, 1f, f);
                            _scaledObj.localScale = new Vector3(scale, scale, scale);
                            transform.position = Vector3.Lerp(ballAnchor.position, anchor.position, f);
                }).Action(() => {
                    _animSmallIdle.Play();
                });
            }
            else
            {
                // f runs from 1 to 0 over 0.8 s, so the scale goes to 0 while the ball sinks from
                // the anchor to one unit below it; after 0.3 s more the GameObject is destroyed.
                EasingPath.EasingLinear(Path, HIDE_BALL_TIME, 1f, 0f, f => {
                    _scaledObj.localScale = new Vector3(f, f, f);
                    transform.position = anchor.position - Vector3.up * Mathf.Lerp(1f, 0f, f);
                })
                .Wait(0.3f)
                .Action(DestroyThis);
            }
        }

        private void DestroyThis()
        {
            // The NewBallShow flag is cleared before the object goes away.
            if (_playerIndex > 0)
                Model.Set($"P{_playerIndex}NewBallShow", false);
            Destroy(gameObject);
        }
    }
}
