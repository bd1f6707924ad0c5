/*
 * Animates a pooled payout drop for one player. It shows a win amount on a counter, tints its icon
 * with the player's sprite, and flies along a quadratic Bezier to an anchor. FootballDropSystem
 * calls SetValue, SetSkin, SetMove and OnStart in turn. SetMove picks a control point and runs
 * PlayMoveAnim, which holds the drop on the anchor, shrinks it to zero and then invokes the
 * callback that returns it to the pool.
 */
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame;
using RocketGame.UI.Players;
using SolreTec.Common.GameComponents.Colors;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.Drop
{
    public class FootballDropPlayer : AFootballDrop
    {
        [SerializeField]
        protected RocketTextAnimCounterMP tWin;

        [SerializeField]
        protected int footballSkinIndex = 1;
        [SerializeField]
        protected Image playerIcon;
        [SerializeField]
        protected PlayerColorSpriteCollection colors;

        [SerializeField]
        protected Transform scaledObj;
        [SerializeField]
        protected Transform bezierR;
        [SerializeField]
        protected Transform bezierL;
        [SerializeField]
        protected AxAnim animWinIdle;
        [SerializeField]
        protected ParticleSystem _coinsEffect;
        [SerializeField]
        protected RocketFootball.Animations.AxScriptableAnimChangeable _scaleOnStartAnim;

        /// <summary>
        /// Flight duration used by PlayMoveAnim here, and as the base figure for the
        /// distance-scaled time in FootballDropLinearPlayer.
        /// </summary>
        public override float MoveTime => 1.25f;

        const float MOVE_TIME_DIFF = 4;
        const float SCALE_ANIM_TIME_MULT = 1.05f;

        public void OnStart()
        {
            Model.EventManager.Invoke("OnSoundManagerPlay", new object[]{"cup_gold"});
        }

        public void SetSkin(int playerIndex)
        {
            // The sprite is chosen from the collection by player index.
            playerIcon.sprite = colors.GetSprite(playerIndex);
        }

        public override void SetMove(Transform anchor, System.Action onEndMove)
        {
            // The left control transform is used when the anchor lies to the right of the drop,
            // and the right one otherwise.
            PlayMoveAnim(anchor, anchor.position.x > transform.position.x ? bezierL : bezierR, onEndMove);
        }

        public override void SetValue(long num, string currency = null)
        {
            // The counter is first set up with num and the currency. On a separate path 2.75 s
            // later it is set again toward 0, with a first argument RocketCfg derives from the
            // value.
            tWin.SetTextAnim(0, num, currency, 0);
            CreateNewPath(false).Wait(2.75f).Action(() => {
                tWin.SetTextAnim(RocketCfg.GetTimeCounterFromValue(num), 0, null, 0f);
            });
        }

        protected override void PlayMoveAnim(Transform anchor, Transform bezier, System.Action onEndMove)
        {
            // The start point is raised by offsetY above the spawned position.
            var currentPos = transform.position + Vector3.up * offsetY;
            var anchorPos = anchor.position;
            var bezierPoint = bezier.position;

            // When the anchor is within 100 units horizontally, the control point takes the
            // anchor's x, so the arc loses most of its sideways bulge.
            if (Mathf.Abs(anchor.position.x - transform.position.x) < 100) //It's if at the same XPos
                bezierPoint.x = anchor.position.x;

            // The scale-in animation lasts 1.25 · 1.05 = 1.3125 s, slightly longer than the
            // flight.
            _scaleOnStartAnim.CFG.TimeAnim = MoveTime * SCALE_ANIM_TIME_MULT;
            _scaleOnStartAnim.Play();

            // Places the drop at its start point right away, since f=0 returns currentPos.
            BezierMove(0, bezierPoint, anchorPos, currentPos);
            Path = EasingPath.EasingLinear(EasingPath.EasingLinear(EasingPath.EasingLinear(CPath.Create().Action(() => {
                    transform.position = currentPos;
                    // rotateAnim is optional here and is played only if assigned.
                    if (rotateAnim)
                        rotateAnim.Play();
                })
                , MoveTime, 0, 1f, f => {
                    BezierMove(f, bezierPoint, anchorPos, currentPos);
                })
                .Action(() => {
                    animWinIdle.Play();
                    Model.EventManager.Invoke("OnSoundManagerPlay", new object[] { "cup_gold_coins" });
                    _coinsEffect.Play();
                })
            , 2.07f, 0f, 1f, f => {
                transform.position = anchor.position;
            }), 0.8f, 1f, 0f, f => {
                scaledObj.localScale = new Vector3(f, f, f);
            })
            .Wait(0.5f)
            .Action(() => { onEndMove?.Invoke(); });
        }
    }
}
