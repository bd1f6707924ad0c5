/*
 * Animates a pooled ball that flies along a quadratic Bezier arc from its spawn point to a
 * player's top anchor, rests there, and later shrinks away and returns itself to its pool.
 * FootballDropSystem calls SetPlayerIndex, then PlayMove, then OnStart. SetPlayerIndex supplies
 * the index behind every model key the ball reads or writes, and binds to that player's status.
 * When the status turns to Win, the ball moves down to the player's ball anchor and back up.
 * OnNeedHideBall scales it to zero, clears its flags, bindings and animations, and hands it back
 * through the callback stored by OnStart.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame;
using SolreTec;
using UnityEngine;

namespace RocketFootball.Drop
{
    public class FootballDropBallPlayer : Binder
    {
        /// <summary>
        /// Seconds the ball stays on the top anchor playing the win animation before it switches to
        /// idle.
        /// </summary>
        [Space]
        [SerializeField]
        protected float _timeBallStay = 2f;
        /// <summary>
        /// Seconds the ball rests on the lower anchor during the win sequence before it rises
        /// again.
        /// </summary>
        [SerializeField]
        protected float _timeBallStayDown = 3.5f;

        [SerializeField]
        protected Transform _scaledObj;
        [SerializeField]
        protected Transform _bezierR;
        [SerializeField]
        protected Transform _bezierL;
        [SerializeField]
        protected AxAnim _animWin;
        [SerializeField]
        protected AxAnim _animIdle;
        [SerializeField]
        protected AxAnim _rotateAnim;

        public float MoveTime => 0.95f;
        public int PlayerIndex { get; private set; }

        /// <summary>
        /// Both anchors are looked up in the shared model under keys built from PlayerIndex, so
        /// they follow whatever transform is currently registered for that player, or null if none
        /// is.
        /// </summary>
        Transform BallTopAnchor => Model.Get<Transform>(CommonUtils.Field(PlayerIndex, "Anchor"), null);
        Transform BallDownAnchor => Model.Get<Transform>(CommonUtils.Field(PlayerIndex, "BallAnchor"), null);

        /// <summary>
        /// Set by OnStart and invoked at the very end of DestroyThis so the owner can put this
        /// instance back into its pool.
        /// </summary>
        System.Action _returnToPoolAction;

        /// <summary>
        /// True from OnStart until DestroyThis, so OnNeedHideBall does nothing for a ball that was
        /// never started or has already been hidden.
        /// </summary>
        bool _wasShowed;

        const float SCALE_BALL_TIME = 0.6f;
        const float HIDE_BALL_TIME = 0.8f;
        /// <summary>
        /// The ball launches at 0.4 scale and grows linearly to 1 during the flight;
        /// BALL_DOWN_SCALE is its size while it rests on the lower anchor in the win sequence.
        /// </summary>
        const float BALL_START_SCALE = 0.4f;
        const float BALL_DOWN_SCALE = 0.55f;
        const float SCALE_BALL_TIME_ON_END = 0.3f;

        /// <summary>
        /// Remembers the previous status so the win sequence starts only on the change into Win,
        /// not on every repeated Win notification.
        /// </summary>
        EPilotPlayerStateType _lastState;

        public void OnStart(System.Action returnToPoolAction)
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", new object[]{"visit_cashier_ball_appears"});
            // Stops and resets the animations so a reused pooled instance starts from rest.
            _animWin.Stop();
            _animWin.ResetThis();
            _animIdle.Stop();
            _rotateAnim.Stop();
            _returnToPoolAction = returnToPoolAction;
            _wasShowed = true;
        }

        /// <summary>
        /// Quadratic Bezier B(f) = (1-f)²·currentPos + 2(1-f)f·bezierPoint + f²·targetPos: f=0
        /// gives currentPos, f=1 gives targetPos, and f=0.5 gives 0.25·start + 0.5·control +
        /// 0.25·target. It is virtual so subclasses can change the curve.
        /// </summary>
        protected virtual void BezierMove(float f, Vector3 bezierPoint, Vector3 targetPos, Vector3 currentPos)
        {
            float t = 1f - f;
            transform.position = (Mathf.Pow(t, 2f) * currentPos) + (2 * t * f * bezierPoint) + (Mathf.Pow(f, 2f) * targetPos);
        }

        public void SetPlayerIndex(int playerIndex)
        {
            PlayerIndex = playerIndex;
            // Binding happens only here, after the index is set, so the status handler reads the
            // right keys; DestroyThis calls UnBindAll, so each reuse needs a new SetPlayerIndex.
            Bind();
        }

        private void Bind()
        {
            AutoBind(Constants.OnChanged(CommonUtils.Field(PlayerIndex, "Status")), OnPlayerStatusChanged);
        }

        public void PlayMove()
        {
            var topAnchor = BallTopAnchor;
            // The left control transform is used when the anchor lies to the right of the ball,
            // and the right one otherwise.
            var bezier = topAnchor.position.x > transform.position.x ? _bezierL : _bezierR;
            var currentPos = transform.position;
            // The target and control point are moved onto the ball's own z, so the arc stays in
            // the ball's depth plane.
            var anchorPos = topAnchor.position.SetZ(currentPos.z);
            var bezierPoint = bezier.position.SetZ(currentPos.z);

            // When the anchor is within 100 units horizontally, the control point takes the
            // anchor's x, so the arc loses most of its sideways bulge.
            if (Mathf.Abs(topAnchor.position.x - transform.position.x) < 100) //It's if at the same XPos
                bezierPoint.x = topAnchor.position.x;

            // Places the ball at its start point right away, since f=0 returns currentPos.
            BezierMove(0, bezierPoint, anchorPos, currentPos);
            _scaledObj.localScale = new Vector3(BALL_START_SCALE, BALL_START_SCALE, BALL_START_SCALE);
            // Captured by the lambda so the ring flag is set only once per flight, on the first
            // frame where f reaches 0.9.
            var wasRingShowed = false;
            Path = EasingPath.EasingLinear(CPath.Create().Action(() => {
                transform.position = currentPos;
                _rotateAnim.Play();
            }), MoveTime, 0, 1f, f => {
                BezierMove(f, bezierPoint, anchorPos, currentPos);
                var scale = Mathf.Lerp(BALL_START_SCALE, 1f, f);
                _scaledObj.localScale = new Vector3(scale, scale, scale);
                if (!wasRingShowed && f >= 0.9f)
                {
                    wasRingShowed = true;
                    // Model flags are written only for positive indices; index 0 gets the motion
                    // and sound only.
                    if (PlayerIndex > 0)
                        Model.Set(CommonUtils.Field(PlayerIndex, "NewBallRingShow"), true);
                }
            })
            .Action(() => {
                // Reparents while keeping the world position, then zeroes local x and y so the
                // ball sits exactly on the anchor and follows it from then on, keeping its own z.
                transform.SetParent(topAnchor, true);
                transform.localPosition = new Vector3(0, 0, transform.localPosition.z);

                _animWin.Play();
                Model.EventManager.Invoke("OnSoundManagerPlay", new object[]{"visit_cashier_ball_lands"});
                if (PlayerIndex > 0)
                    Model.Set(CommonUtils.Field(PlayerIndex, "NewBallShow"), true);
            })
            .Wait(_timeBallStay)
            .Stop(() => {
                // After _timeBallStay seconds the win animation gives way to idle and the ring
                // flag is cleared.
                _animWin.Stop();
                _animIdle.Play();
                if (PlayerIndex > 0)
                    Model.Set(CommonUtils.Field(PlayerIndex, "NewBallRingShow"), false);
            }, false);
        }

        void OnPlayerStatusChanged()
        {
            var status = Model.Get<EPilotPlayerStateType>(CommonUtils.Field(PlayerIndex, "Status"), EPilotPlayerStateType.Empty);
            // Runs the win sequence only on the change into Win.
            if (status == EPilotPlayerStateType.Win && _lastState != EPilotPlayerStateType.Win)
            {
                ShowWinAnim();
            }

            _lastState = status;
        }

        void ShowWinAnim()
        {
            var topAnchor = BallTopAnchor;
            var downAnchor = BallDownAnchor;

            // Cuts off whatever path is running, such as a flight still in progress or an earlier
            // win sequence, and starts an empty path that AddMoveBallAnim appends to.
            Path?.StopPath();
            Path = new CPath();

            // Shrinks from 1 to 0.55 while moving to the lower anchor, waits _timeBallStayDown
            // seconds, then grows from 0.55 back to 1 while returning to the top anchor.
            AddMoveBallAnim(downAnchor, 1, BALL_DOWN_SCALE);
            Path.Wait(_timeBallStayDown);
            AddMoveBallAnim(topAnchor, BALL_DOWN_SCALE, 1);
        }

        void AddMoveBallAnim(Transform endAnchor, float startScale, float endScale)
        {
            // currentPos is overwritten inside the first action, after reparenting, so the lerp
            // starts from the ball's local position in the new anchor's space at the time the step
            // runs; endPos is the anchor's origin at the z read when the step was queued.
            var currentPos = transform.localPosition;
            var endPos = new Vector3(0, 0, currentPos.z);

            EasingPath.EasingLinear(Path.Action(() => {
                transform.SetParent(endAnchor, true);
                currentPos = transform.localPosition;
            }), SCALE_BALL_TIME, 0, 1f, f => {
                var scale = Mathf.Lerp(startScale, endScale, f);
                _scaledObj.localScale = new Vector3(scale, scale, scale);
                transform.localPosition = Vector3.Lerp(currentPos, endPos, f);
            });
        }

        public void OnNeedHideBall()
        {
            if (!_wasShowed) return;

            HideBall();
        }

        void HideBall()
        {
            // Shrinks from the current scale, for example 0.55 in the middle of a win sequence,
            // down to 0 with a quadratic ease-in over 0.3 s, then runs DestroyThis.
            var currentScale = _scaledObj.localScale.x;

            Path?.StopPath();
            Path = EasingPath.EasingQuadEaseIn(CPath.Create(), SCALE_BALL_TIME_ON_END, currentScale, 0, progress =>  {
                _scaledObj.localScale = new Vector3(progress, progress, progress);
            }).Action(DestroyThis);
        }

        private void DestroyThis()
        {
            // Clearing NewBallDropped lets FootballDropSystem drop a new ball for this player on a
            // later GiftBalls change.
            if (PlayerIndex > 0)
            {
                Model.Set(CommonUtils.Field(PlayerIndex, "NewBallShow"), false);
                Model.Set(CommonUtils.Field(PlayerIndex, "NewBallDropped"), false);
            }

            _wasShowed = false;
            UnBindAll();
            _animWin.Stop();
            _animIdle.Stop();
            _rotateAnim.Stop();
            _animWin.ResetThis();
            _animIdle.ResetThis();
            _rotateAnim.ResetThis();
            Path?.StopPath();
            // Returning to the pool comes last, after every binding, animation and path has been
            // cleared.
            _returnToPoolAction?.Invoke();
        }
    }
}
