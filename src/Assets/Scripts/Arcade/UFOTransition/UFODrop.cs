/*
 * Plays a UFO transition that flies in from a start position, shows a collected total, visits the
 * anchor of each active player in ascending order to drop that player's amount, counts the shown
 * value down, and then flies back out and deactivates itself. Play and PlayIdleNoBets reset the
 * visuals, then queue every timed step onto the single inherited Path, so the order in which the
 * Add… helpers are called is the order in which the animation runs. Reward counting, ray flashes,
 * red flashes and flare resets run on their own side paths, which are stopped and replaced each
 * time they restart. Many steps capture their start position inside a Path.Action that runs when
 * the path reaches it, so each lerp starts from wherever the UFO actually is at that moment.
 * LateUpdate uses the SOD object that Play or PlayIdleNoBets creates, so one of them must have run
 * before the object is active.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using SolreTec;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

using Coffee.UIExtensions;

using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Core.Path.Easings;
using static org.ElvoMex.Core.Settings;

using org.ElvoMex.Tools.Anims.AnimCore;

using Log = org.ElvoMex.Core.Log;
using Text = org.ElvoMex.Core.Translation.Text;

namespace RocketGame {
    public class UFODrop : MonoBehaviourTool {
        /// <summary>
        /// One player's share of a drop. Play sorts these entries by PlayerID and sums Amount to
        /// get the total it shows first.
        /// </summary>
        [Serializable]
        public struct UFOPlData {
            public uint   PlayerID;
            public long   Amount;

            /// <summary>
            /// Used by the Log.Info call in Play, which joins the entries with newlines.
            /// </summary>
            public override string ToString() {
                return $"{nameof(PlayerID)}: {PlayerID}, {nameof(Amount)}: {Amount}";
            }
        }
        
        /// <summary>
        /// The visual child of the UFO. If it is left unassigned, AwakeThis takes the RectTransform
        /// of the first child. It is also the SOD target and the point the detached coins particle
        /// follows, and the coins particle is parented back under it on exit.
        /// </summary>
        [SerializeField] private RectTransform               _UFOTransform;
        [Space]
        [SerializeField] private bool                        _addLastPos;
        [Header("Second Order Dynamics")] 
        private SecondOrderDynamics    SOD;
        public   float                 SOD_FrequencyOfResponse = 1.25f;
        public   float                 SOD_Damping             = 0.5f;
        public   float                 SOD_TimeBeforeReaction  = 2f;
        
        [Space(5)]
        public  bool           MoveToCenter = true;
        public float           InCenterTime = 1.5f;
        [Space(5)] 
        public float                 InTime             = 0.8f;
        [Header("Animation Options")]
        [SerializeField] private bool                _startPosFromRectTransform;
        [SerializeField] private RectTransform       _startPosTransform;
        public Vector3                StartPos;
        public float                 GiveFirstPlayerTime = 0.1f;
        /// <summary>
        /// Split equally over the active players, and each leg is scaled by how many index slots it
        /// crosses. Example: 3.7 with 4 players gives 0.925 per slot, so flying from before the
        /// first player (index -1) to index 1 takes 1.85.
        /// </summary>
        public float                 GivePlayersTime     = 3.7f;
        public float                 OutTime             = 0.5f;
        /// <summary>
        /// Half of this value, divided by the number of data entries, is the duration of each dip
        /// down and of each rise back up. Example: 0.3 with 3 entries gives 0.05 each way.
        /// </summary>
        public float                 UFODipTime          = 0.3f;
        [Space(5)] 
        public float                 RayFlashTime  = 0.2f;
        [Space(5)] 
        public float                 AnchorOffsetY = 0.8f;
        [SerializeField] private RectTransform       _startDropPosTransform;
        public Vector3                StartDropPos;
        public float                 AnchorOffsetYDip = 0.4f;
        /// <summary>
        /// Remaps the linear 0..1 time of each flight to a player in Play. BetweenPlayerIdleCurve
        /// does the same for the idle flight. If a curve does not end at 1, the UFO stops short of
        /// or past the hover point.
        /// </summary>
        public AnimationCurve BetweenPlayerCurve;
        public Vector3        CenterPos;
        [SerializeField] private RectTransform       _centerPosTransform;
        public AnimationCurve BetweenPlayerIdleCurve;
        
        [Header("Idle No Bets")]
        public float                 IdleFlyTime            = 4f;
        public float                 IdleRayFlashTime       = 0.5f;
        public float                 ToCenterFromPlayerTime = 0.5f;
        public float                 IdleStayAnimationTime  = 0.5f;
        /// <summary>
        /// Applied alternately with + and - on each repeat, starting from the current position. An
        /// even IdleStayAnimationPlayTimes therefore ends where it started. Example: a shift of
        /// (0,10,0) with 6 repeats goes up, down, up, down, up, down.
        /// </summary>
        public Vector3        IdleStayAnimationShift;
        public int                   IdleStayAnimationPlayTimes = 6;
        [SerializeField] private TMP_Text            _valueTextRed;
        [SerializeField] private float               _redRayFlashTime   = 0.5f;
        [SerializeField] private float               _redValueFlashTime = 0.5f;

        [Header("Ray")] 
        public  float   RayHiddenY            = 0.3f;
        public  float   RayGlowY              = 1f;

        /// <summary>
        /// The ray show and hide curves lerp the material "_Glow" value between these two values.
        /// </summary>
        [SerializeField] private float _rayMaterialStartGlow = 0;
        [SerializeField] private float _rayMaterialEndGlow = 35;
        
        [SerializeField] private Color _rayMaterialRegularColor  = new Color(255/255f, 0.924f, 0/255f);
        
        [SerializeField] private Color _rayRedColor      = new Color(255/255f, 0/255f, 0/255f);

        private Transform        _mainTr;
        private CPath            _textFlareAnimation;
        /// <summary>
        /// Number of extra ResetThis actions queued on the flare path after the immediate reset.
        /// </summary>
        private const int        FRAMES_FOR_FLARE_RESET = 3;

        [Header("References")] 
        public TextMeshProUGUI ValueText;
        [SerializeField] private TMP_Text        _bottomText;
        /// <summary>
        /// When true, zero or negative values still get formatted text. The show and hide animation
        /// still follows value &gt; 0 only.
        /// </summary>
        [SerializeField] private bool            _showZeroValue;
        
        public Transform ValueTextContainer;
        
        public AxAnim TextFlareAnim;
        
        [SerializeField] private AxAnim _showTextAnim;
        [SerializeField] private AxAnim _hideTextAnim;
        [SerializeField] private AxAnim _showBottomTextAnim;

        [SerializeField] private float _valueScaleOnShow = 2f;
        
        [Space]
        public           Image         RayImage;
        public           UIParticle    StarsPS;
        public           UIParticle    CoinsPS;
        public           UFOVFXPool    VFXPool;
        
        /// <summary>
        /// Side paths. Each one is stopped before it is replaced, so at most one of each kind is
        /// running at a time.
        /// </summary>
        private          CPath                 _rewardAnimatioPath;
        private          CPath                 _flashRayPath;
        private          CPath                 _flashColorRayPath;
        private          CPath                 _flashColorValuePath;
        /// <summary>
        /// The last visibility requested from ShowHideText, so show and hide animations only fire
        /// on a change. ResetTextAnimation clears it.
        /// </summary>
        private          bool                  _isValueShowing;

        /// <summary>
        /// All four position getters switch on _startPosFromRectTransform. When it is true, the
        /// start, start-drop and center transforms must all be assigned. The local-position getters
        /// serve the localPosition lerps, and StartPosGlobalCorrect serves the world-space return
        /// in AddLastPositionAnimation.
        /// </summary>
        private Vector3 StartPosCorrect 
            => _startPosFromRectTransform
                ? _startPosTransform.localPosition
                :  StartPos;

        private Vector3 StartPosGlobalCorrect
            => _startPosFromRectTransform
                ? _startPosTransform.position
                :  StartPos;
        
        private Vector3 StartDropPosTransform 
            => _startPosFromRectTransform
                ? _startDropPosTransform.localPosition
                :  StartDropPos;

        private Vector3 CenterPosTransform
            => _startPosFromRectTransform
                ? _centerPosTransform.localPosition
                :  CenterPos;

        /// <summary>
        /// Set true at the start of Play or PlayIdleNoBets. Set false only by the final action of
        /// the exit path, after the object is deactivated.
        /// </summary>
        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Hands AwakeThis to the base class through AddAwake instead of defining Awake here.
        /// </summary>
        public UFODrop() {
            AddAwake(AwakeThis);
        }

        /// <summary>
        /// Caches the root transform that the animations move, and resolves the UFO visual if it is
        /// not set.
        /// </summary>
        private void AwakeThis() {
            _mainTr = transform;

            if(!_UFOTransform) {
                _UFOTransform = _mainTr.GetChild(0).GetComponent<RectTransform>();
            }
        }

        /// <summary>
        /// Sorts the caller's array in place by PlayerID, so the payout order follows ascending
        /// IDs.
        /// </summary>
        public void Play(UFOPlData[] data) {
            Array.Sort(data, (a, b) => a.PlayerID.CompareTo(b.PlayerID));
            Log.Info($"Init UFO {string.Join("\n", data)}");
            // Cancels any running reward counter and the main path from a previous run before
            // everything is rebuilt.
            _rewardAnimatioPath?.StopPath();
            _rewardAnimatioPath = null;
            Path?   .StopPath();

            IsPlaying = true;
            
            // Scale starts at zero because the intro step grows it from 0 to 1.
            transform.localScale = Vector3.zero;
            gameObject.SetActive(true);

            _showBottomTextAnim.Stop();
            
            SetRegularFlashMaterialColor();
            
            _mainTr.localPosition = StartPosCorrect;
            // The SOD starts at the world position just set, so it does not begin from the
            // previous run's end point.
            SOD                   = new SecondOrderDynamics(SOD_FrequencyOfResponse, SOD_Damping, SOD_TimeBeforeReaction, _mainTr.position);
            SOD.target            = _UFOTransform;
            // Detaches the coins particle to the parent and makes it the first sibling, so it
            // draws behind the UFO. LateUpdate keeps it on the UFO each frame.
            CoinsPS.transform.SetParent(transform.parent, true);
            CoinsPS.transform.SetAsFirstSibling();
            
            long collectedAmount = data.Sum(a => a.Amount);
            
            // A positive total makes the value container start at scale 1 and enables the flare
            // and pulse in the intro. Otherwise the container stays at scale 0.
            ResetTextAnimation(collectedAmount > 0);   
            SetValueText(collectedAmount);
            
            ResetTextFlareInFrames();

            Model.EventManager.Invoke("OnSoundManagerStop", "ufo_idle");
            Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_in");

            Path = CPath.Create();
            
            if (MoveToCenter) {
                AddMoveToCenterOnStartAnimation(collectedAmount > 0);
            }else {
                AddShowOnDropPositionAnimation();
            }

            // Half-second pause between the intro and the first player leg.
            Path.Wait(0.5f);

            // A missing list becomes empty. Sorting makes list position match ascending player
            // number, like the sorted data, so playerIndex only grows across the loop and each leg
            // crosses a positive number of slots.
            List<int> activePlayerIndexes = Model.Get<List<int>>("ActivePlayerIndexes", null) ?? new List<int>();
            
            activePlayerIndexes.Sort();
            
            int playersCount = activePlayerIndexes.Count;

            // Math.Max keeps the division finite when there are no active players.
            float timePerPlayer = GivePlayersTime / Math.Max(playersCount, 1);
            // With empty data this divides by zero, but the loop never runs, so the value is not
            // used.
            float dipTime       = UFODipTime * 0.5f / data.Length;

            int lastPlayerIndex = -1;
            
            // Entries whose player is not active, or that have no "P{id}Anchor" in Model, are
            // skipped without using time. The amount of a skipped entry stays in collectedAmount
            // and is counted down during the exit.
            foreach (UFOPlData playerData in data) {
                int playerID = (int) playerData.PlayerID;
                if (!activePlayerIndexes.Contains(playerID)) {
                    continue;
                }
                
                Transform playerAnchor = Model.Get<Transform>($"P{playerData.PlayerID}Anchor");
                if(playerAnchor == null) {
                    continue;
                }

                // playerIndex is the position in the sorted active list, not the ID. Example:
                // active [0,2,5] with data for 2 and 5 gives indexes 1 and 2, so the first leg
                // spans 2 slots (from -1) and the second spans 1 slot.
                int playerIndex = activePlayerIndexes.IndexOf(playerID);
                
                AddMoveAndDipPlayerAnimation(playerData, playerAnchor, timePerPlayer, dipTime, playerIndex, lastPlayerIndex, collectedAmount);
                
                // After this line collectedAmount holds what is still to be paid, so the next
                // reward animation counts down from the correct starting total.
                collectedAmount -= playerData.Amount;
                lastPlayerIndex = playerIndex;
            }
            
            int playersCountIndex = playersCount - 1;
            
            // If the last paid player is not the last active one, the UFO flies on to the last
            // active anchor over the remaining slots. Example: active [0,2,5] with data only for 2
            // adds one slot from index 1 to index 2.
            if (playersCount > 0 && lastPlayerIndex < playersCountIndex) {
                int lastPlayerID = activePlayerIndexes[playersCountIndex];
                Transform lastPlayerAnchor = Model.Get<Transform>($"P{lastPlayerID}Anchor");
                if (lastPlayerAnchor) {
                    AddMoveToLastPlayerAnimation(lastPlayerAnchor, timePerPlayer, playersCountIndex, lastPlayerIndex);    
                }
            }

            // Optionally adds a leg back above the start position. Its length in slots is computed
            // from the loop's lastPlayerIndex.
            if (_addLastPos) {
                AddLastPositionAnimation(timePerPlayer, playersCountIndex, lastPlayerIndex);
            }
            
            // Passes any amount left unpaid so the exit can count it down to zero.
            AddExitAnimation(collectedAmount);
        }

        /// <summary>
        /// Same reset and intro as Play, with a single reward value and always the center intro.
        /// The UFO flies to the last active player with the ray up, returns to center, flashes red
        /// and shows the "no bets" bottom text, wobbles, and exits without a countdown.
        /// </summary>
        public void PlayIdleNoBets(long reward) {
            Log.Info($"Init UFO No Bets");
            _rewardAnimatioPath?.StopPath();
            _rewardAnimatioPath = null;
            Path?   .StopPath();

            IsPlaying = true;
            
            transform.localScale = Vector3.zero;
            gameObject.SetActive(true);

            _showBottomTextAnim.Stop();
            
            SetRegularFlashMaterialColor();
            
            _mainTr.localPosition = StartPosCorrect;
            SOD                   = new SecondOrderDynamics(SOD_FrequencyOfResponse, SOD_Damping, SOD_TimeBeforeReaction, _mainTr.position);
            SOD.target            = _UFOTransform;
            CoinsPS.transform.SetParent(transform.parent, true);
            CoinsPS.transform.SetAsFirstSibling();
            
            ResetTextAnimation(reward > 0);   
            SetValueText(reward);
            
            ResetTextFlareInFrames();

            Model.EventManager.Invoke("OnSoundManagerStop", "ufo_idle");
            Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_in");

            Path = CPath.Create();
            
            AddMoveToCenterOnStartAnimation(reward > 0);
            
            Path.Wait(0.5f);

            List<int> activePlayerIndexes = Model.Get<List<int>>("ActivePlayerIndexes", null) ?? new List<int>();
            
            activePlayerIndexes.Sort();
            
            int playersCount = activePlayerIndexes.Count;

            // The ray is raised at the start of the flight and stays up until the hide step queued
            // after the flight.
            Path.Action(() => {
                StartFlashRayAnimationShow(IdleRayFlashTime);
            });
            
            if (playersCount > 0) {
                int lastPlayerID = activePlayerIndexes.Last();
                activePlayerIndexes.IndexOf(lastPlayerID);
                Transform lastPlayerAnchor = Model.Get<Transform>($"P{lastPlayerID}Anchor");
                if (lastPlayerAnchor) {
                    // Returns without queuing a flight when there are no active players or no
                    // anchor, so the ray is raised and hidden in place.
                    AddMoveToPlayerAndFlashAnimation(lastPlayerAnchor, IdleFlyTime);    
                }
            }
            
            Path.Wait(0.2f).Action(() => {
                StartFlashRayAnimationHide(IdleRayFlashTime);
            });
            
            AddMoveToCenterAnimation();

            // 0.35 s after reaching the center, plays the no-bets sound and runs the red ray flash
            // with no delay.
            Path.Wait(0.35f).Action(() => {
                Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_no_bets");

                StartRedFlashRayAnimation(0, _redRayFlashTime);

                // The red value overlay is optional. The ray flash, sound and bottom text run
                // either way.
                if (_valueTextRed) {
                    StartRedFlashValueAnimation(_redValueFlashTime);
                }
                
                ShowBottomText(Text.Get("app.game.no_bets"));
                
            });
            
            ShowIdleStayAnimation(IdleStayAnimationPlayTimes);
            
            AddExitAnimation();
        }

        /// <summary>
        /// Resets the flare now, then queues FRAMES_FOR_FLARE_RESET more ResetThis actions on a
        /// separate path, so later steps of that path repeat the reset.
        /// </summary>
        private void ResetTextFlareInFrames() {
            TextFlareAnim.ResetThis();
            _textFlareAnimation?.StopPath();
            _textFlareAnimation = CreateNewPath(false);
            
            for(int i = 0; i < FRAMES_FOR_FLARE_RESET; i++) {
                _textFlareAnimation.Action(() => TextFlareAnim.ResetThis());
            }
        }

        /// <summary>
        /// Intro: over InTime the scale goes 0 to 1 and the position lerps from start to center.
        /// The idle loop sound starts, and the flare too when there is a value. The value container
        /// pulses up over 60% of InCenterTime and back down over 40%, with "ufo_ready" between the
        /// two. Without a value, plain waits keep the same timing. Example: InCenterTime 1.5 gives
        /// 0.9 and 0.6. Finally the UFO moves from center to the drop position over 70% of InTime.
        /// </summary>
        private void AddMoveToCenterOnStartAnimation(bool hasValue) {
            EasingPath.EasingLinear(Path, InTime, 0, 1, (float t) => {
                        _mainTr.localScale = new Vector3(t, t, t);
                        StarsPS.scale = t;
                        // The getters are read on every tick, so moving the referenced transforms
                        // during the intro bends the path.
                        _mainTr.localPosition = Vector3.Lerp(StartPosCorrect, CenterPosTransform, t);
                    })
                    .Action(() => {
                        Model.EventManager.Invoke("OnSoundManagerLoop", "ufo_idle");
                        if (hasValue) {
                            TextFlareAnim.Play();
                        }
                    });
            
            if (hasValue) {
                EasingPath.EasingCubicEaseOut(Path, InCenterTime * 0.6f, 0, 1, (float t) => {
                    float scale = Mathf.Lerp(1, _valueScaleOnShow, t);
                    ValueTextContainer.localScale = new Vector3(scale, scale, scale);
                });
            }
            else {
                Path.Wait(InCenterTime * 0.6f);
            }
            
            Path.Action(() => {
                Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_ready");
            });
            
            if (hasValue) {
                EasingPath.EasingCubicEaseIn(Path, InCenterTime * 0.4f, 0, 1, (float t) => {
                    float scale = Mathf.Lerp(_valueScaleOnShow, 1, t);
                    ValueTextContainer.localScale = new Vector3(scale, scale, scale);
                });
            }
            else {
                Path.Wait(InCenterTime * 0.4f);
            }
            
            EasingPath.EasingLinear(Path, InTime * 0.7f, 0, 1, (float t) => {
                _mainTr.localPosition = Vector3.Lerp(CenterPosTransform, StartDropPosTransform, t);
            });
        }

        /// <summary>
        /// startPos is captured by an Action when the path reaches it, not when the step is queued,
        /// so the return to center starts from wherever the previous flight ended.
        /// </summary>
        private void AddMoveToCenterAnimation() {
            Vector3 startPos = Vector3.zero;
            EasingPath.EasingLinear( Path.Action(() => {
                    startPos = _mainTr.localPosition;
                }), 
                ToCenterFromPlayerTime, 0, 1, 
                (float t) => {
                    _mainTr.localPosition = Vector3.Lerp(startPos, CenterPosTransform, t);
                },
                null, null
            );
        }
        
        /// <summary>
        /// Each repeat's Action reads the current position and flips shiftSign before its lerp. The
        /// captured variables are shared across repeats, which is safe only because the steps run
        /// one after another.
        /// </summary>
        private void ShowIdleStayAnimation(int shiftTimes) {
            Vector3 startPos = Vector3.zero;
            Vector3 endPos   = Vector3.zero;
            float   shiftSign = 1;
            
            for(int i = 0; i < shiftTimes; i++) {
                EasingPath.EasingLinear(Path.Action(() => {
                        startPos =  _mainTr.localPosition;
                        endPos   =  startPos + IdleStayAnimationShift * shiftSign;
                        shiftSign = -shiftSign;
                    }), 
                    IdleStayAnimationTime, 0, 1, 
                    (float t) => {
                        _mainTr.localPosition = Vector3.Lerp(startPos, endPos, t);
                    },
                    null, null
                );
            }
        }

        /// <summary>
        /// Intro used when MoveToCenter is false: grows from 0 to 1 while moving from the current
        /// local position to the drop position, then starts the idle loop sound.
        /// </summary>
        private void AddShowOnDropPositionAnimation() {
            Vector3 startPos = Vector3.zero;
            EasingPath.EasingLinear(Path.Action(() => {
                    startPos = _mainTr.localPosition;
                }), 
                InTime, 0, 1, 
                (float t) => {
                    _mainTr.localScale = new Vector3(t, t, t);
                    StarsPS.scale = t;
                    _mainTr.localPosition = Vector3.Lerp(startPos, StartDropPosTransform, t);
                }
            ).Action(() => {
                Model.EventManager.Invoke("OnSoundManagerLoop", "ufo_idle");
            });
        }

        /// <summary>
        /// One player step, with the easings nested so that the innermost call runs first. It flies
        /// to the hover point over the slots crossed, using BetweenPlayerCurve. On arrival it plays
        /// coins, flashes the ray and spawns a "+amount" popup. It dips to the lower offset and
        /// rises back, each over dipTime, then starts the reward countdown on a side path so the
        /// next flight is not delayed. Positions are in world space because they come from anchor
        /// transforms.
        /// </summary>
        private void AddMoveAndDipPlayerAnimation(UFOPlData playerData, Transform anchor, float timePerPlayer, float dipTime,
            int playerIndex, int lastMovedPlayerIndex, long rewardRemainingForPlayers) {
            Vector3 startLerpPos = Vector3.zero;
            Vector3 endLerpPos = Vector3.zero;

            EasingPath.EasingCubicEaseIn(
                    EasingPath.EasingCubicEaseOut(                                
                        EasingPath.EasingLinear( Path.Action(() => {
                                startLerpPos = _mainTr.position;
                                // The anchor position is read once when the leg starts, so anchor
                                // movement during the leg is not followed.
                                Vector3 pos = anchor.position;
                                endLerpPos = new Vector3(pos.x, pos.y + AnchorOffsetY, pos.z);
                            }), 
                            timePerPlayer * (playerIndex - lastMovedPlayerIndex), 
                            0, 1, 
                            (float t) => {
                                float curT = BetweenPlayerCurve.Evaluate(t);
                                _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, curT);
                            },
                            null, null
                        ).Action(() => {
                            // Each phase starts from the previous phase's target rather than from
                            // the actual position, since the last lerp tick leaves the UFO at that
                            // target.
                            startLerpPos = endLerpPos;
                            Vector3 pos = anchor.position;
                            endLerpPos = new Vector3(pos.x, pos.y + AnchorOffsetYDip, pos.z);
                            CoinsPS.Play();
                            StartFlashRayAnimationShowHide(RayFlashTime);

                            UFODropVFX vfx = VFXPool.GetItem();
                            // The popup sits at the anchor itself, not at the hover or dip height.
                            vfx.transform.position = pos;
                            vfx.Init(playerData.PlayerID, "+" + GameUtils.GetFormattedValueString(playerData.Amount));

                        }), 
                        dipTime, 
                        0, 1, 
                        (float t) => {
                            _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                        },
                        null, null).Action(() => {
                            startLerpPos = endLerpPos;
                            Vector3 pos = anchor.position;
                            endLerpPos = new Vector3(pos.x, pos.y + AnchorOffsetY, pos.z);
                        }),
                        dipTime, 
                        0, 1, 
                        (float t) => {
                            _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                        },
                        null, null)
                    .Action(() => {
                       // Counts from the remaining total down by this player's amount over one
                       // slot's time, while the UFO moves on.
                       AddRewardAnimation(timePerPlayer, rewardRemainingForPlayers,
                            rewardRemainingForPlayers - playerData.Amount);
                    });
        }

        /// <summary>
        /// Idle flight to a player. The red ray flash is delayed so that its midpoint lands on
        /// arrival. Example: a 4 s flight with a 0.5 s flash gives a 3.75 s delay, so red peaks at
        /// 4.0 s. Mathf.Max keeps the delay at zero or above when the flash is longer than twice
        /// the flight.
        /// </summary>
        private void AddMoveToPlayerAndFlashAnimation(Transform anchor, float timeToMove) {
            Vector3 startLerpPos = Vector3.zero;
            Vector3 endLerpPos = Vector3.zero;
            
            EasingPath.EasingLinear(Path.Action(() => {
                        startLerpPos = _mainTr.position;
                        Vector3 pos = anchor.position;
                        endLerpPos = new Vector3(pos.x, pos.y + AnchorOffsetY, pos.z);

                        StartRedFlashRayAnimation(Mathf.Max(0,timeToMove - _redRayFlashTime * 0.5f), _redRayFlashTime);
                    }),
                timeToMove,
                0, 1,
                (float t) => {
                    float curT = BetweenPlayerIdleCurve.Evaluate(t);
                    _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, curT);
                },
                null, null
            );
        }

        /// <summary>
        /// Replaces any running counter and lerps the float progress from `from` to `to`, flooring
        /// each tick into the shown value. Example: 500 to 300 over 0.925 s passes through 400 at
        /// its midpoint. A counter that has not finished is cut off, so the value jumps to the next
        /// player's start.
        /// </summary>
        private void AddRewardAnimation(float time, long from, long to) {
            _rewardAnimatioPath?.StopPath();
            
            _rewardAnimatioPath = EasingPath.EasingLinear(CreateNewPath(false), time, from, to, (progress) => {
                long value = (long) Mathf.Floor(progress);
                
                SetValueText(value);
            });
        }

        /// <summary>
        /// Linear flight, without a curve, to the last active anchor over the remaining slots. It
        /// does not dip and does not pay out.
        /// </summary>
        private void AddMoveToLastPlayerAnimation(Transform anchor, float timePerPlayer, int lastPlayerIndex,
            int lastMovedPlayerIndex) { 
            Vector3 startLerpPos = Vector3.zero;
            Vector3 endLerpPos = Vector3.zero;
            EasingPath.EasingLinear(Path.Action(() => {
                startLerpPos = _mainTr.position;
                Vector3 pos = anchor.position;
                endLerpPos = new Vector3(pos.x, pos.y + AnchorOffsetY, pos.z);
            }), 
                timePerPlayer * (lastPlayerIndex - lastMovedPlayerIndex), 0, 1, 
                (float t) => {
                    _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                },
                null, null
            );
        }

        /// <summary>
        /// The totalPlayers argument receives the last slot index from Play. The world start
        /// position is read when this step is queued, not when it runs.
        /// </summary>
        private void AddLastPositionAnimation(float timePerPlayer, int totalPlayers, int lastMovedPlayerIndex) {
            Vector3 anchor = StartPosGlobalCorrect;
            Vector3 startLerpPos = Vector3.zero;
            Vector3 endLerpPos = Vector3.zero;
            EasingPath.EasingLinear(Path.Action(() => {
                    startLerpPos = _mainTr.position;
                    endLerpPos = new Vector3(anchor.x, anchor.y + AnchorOffsetY, anchor.z);
                }), 
                timePerPlayer * (totalPlayers - lastMovedPlayerIndex), 0, 1, 
                (float t) => {
                    _mainTr.position = Vector3.Lerp(startLerpPos, endLerpPos, t);
                },
                null, null
            );
        }
        
        /// <summary>
        /// Exit: stops the idle loop, plays "ufo_out", and over OutTime moves back to the start
        /// while scaling the UFO and stars from 1 to 0. A positive remaining amount counts to zero
        /// during the first half (clamp01(1 - 2t)). Example: 200 at t = 0.25 shows 100, and from t
        /// = 0.5 on it shows 0. After 2 s more it stops the counter, re-parents the coins particle,
        /// deactivates the object and clears IsPlaying.
        /// </summary>
        private void AddExitAnimation(long rewardRemainingForPlayers = 0) {
            Vector3 lastPos = Vector3.zero;
            EasingPath.EasingLinear(Path.Action(() => {
                Model.EventManager.Invoke("OnSoundManagerStop", "ufo_idle");
                Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_out");
                lastPos = _mainTr.localPosition;
            }), OutTime, 0, 1, (float t) => {
                _mainTr.localPosition = Vector3.Lerp(lastPos, StartPosCorrect, t);
                float curScale = 1 - t;
                StarsPS.scale = curScale;
                _mainTr.localScale = new Vector3(curScale, curScale, curScale);

                if (rewardRemainingForPlayers > 0) {
                    long value = (long)Mathf.Floor(rewardRemainingForPlayers * Mathf.Clamp01((1 - t * 2)));
                    SetValueText(value);    
                }
            }).Wait(2).Action(() => {
                
                _rewardAnimatioPath?.StopPath();
                _rewardAnimatioPath = null;
                
                CoinsPS.transform.SetParent(_UFOTransform);
                
                gameObject.SetActive(false);
                IsPlaying = false;
            });
        }
        
        /// <summary>
        /// Keeps the detached coins particle on the UFO visual each frame and feeds the root world
        /// position to SOD. SOD is created in Play or PlayIdleNoBets.
        /// </summary>
        private void LateUpdate() {
            CoinsPS.transform.position = _UFOTransform.position;
            SOD.Update(Time.deltaTime, _mainTr.position, null);
        }
        
        /// <summary>
        /// Shot sound, then half the time raising the ray and half lowering it, on one path that
        /// replaces any running ray flash.
        /// </summary>
        private void StartFlashRayAnimationShowHide(float flashTime) {
            float timeForPart = flashTime * 0.5f;
            _flashRayPath?.StopPath();
            _flashRayPath = EasingPath.EasingLinear(EasingPath.EasingLinear(CreateNewPath(false).Action(() => {
                Model.EventManager.Invoke("OnSoundManagerPlay", "ufo_shot");
            }), timeForPart, 0, 1, SetFlashRayValueShow), timeForPart, 0, 1, SetFlashRayValueHide);
        }

        private void StartFlashRayAnimationShow(float flashTime) {
            _flashRayPath?.StopPath();
            _flashRayPath = EasingPath.EasingLinear(CreateNewPath(false), flashTime, 0, 1, SetFlashRayValueShow);
        }
        
        private void StartFlashRayAnimationHide(float flashTime) {
            _flashRayPath?.StopPath();
            _flashRayPath = EasingPath.EasingLinear(CreateNewPath(false), flashTime, 0, 1, SetFlashRayValueHide);
        }

        /// <summary>
        /// Restores the regular glow color on the ray material at the start of each run. The red
        /// flash tints Image.color instead of the material.
        /// </summary>
        private void SetRegularFlashMaterialColor() {
            RayImage.material.SetColor("_GlowColor", _rayMaterialRegularColor);
        }
        
        /// <summary>
        /// Quintic ease-out, so the ray rises fast. At progress 0.5, 1 - 0.5^5 = 0.96875, so glow
        /// and height are about 97% of the way up.
        /// </summary>
        private void SetFlashRayValueShow(float progress) {
            float curProgress = 1 - Mathf.Pow(1-progress, 5);
            
            RayImage.material.SetFloat("_Glow", Mathf.Lerp(_rayMaterialStartGlow, _rayMaterialEndGlow, curProgress));
            RayImage.transform.localScale = new Vector3(1, Mathf.Lerp(RayHiddenY, RayGlowY, curProgress), 1);
        }
        
        /// <summary>
        /// Cubic ease-in, so the ray drops late. At progress 0.5, 0.5^3 = 0.125, so the ray has
        /// only 12.5% of the way down.
        /// </summary>
        private void SetFlashRayValueHide(float progress) {
            float curProgress = Mathf.Pow(progress, 3);
            RayImage.material.SetFloat("_Glow", Mathf.Lerp(_rayMaterialEndGlow, _rayMaterialStartGlow, curProgress));
            RayImage.transform.localScale = new Vector3(1, Mathf.Lerp(RayGlowY, RayHiddenY, curProgress), 1);
        }
        /// <summary>
        /// After the delay, tints RayImage.color from white to red with the quintic ease-out, then
        /// back to white with the cubic ease-in, each over half of flashTime. Glow and scale are
        /// left unchanged.
        /// </summary>
        private void StartRedFlashRayAnimation(float delay, float flashTime) {
            float timeForPart = flashTime * 0.5f;
            
            float startGlow = RayImage.material.GetFloat("_Glow");
            float startScaleY = RayImage.transform.localScale.y;
            
            _flashColorRayPath?.StopPath();
            _flashColorRayPath = EasingPath.EasingLinear(EasingPath.EasingLinear(CreateNewPath(false).Wait(delay).Action(() => {
                startGlow = RayImage.material.GetFloat("_Glow");
                startScaleY = RayImage.transform.localScale.y;
            }), timeForPart, 0, 1, (progress) => {
                float curProgress = 1 - Mathf.Pow(1-progress, 5);
                
                RayImage.color = Color.Lerp(Color.white, _rayRedColor, curProgress);
            }), timeForPart, 0, 1, (progress) => {
                float curProgress = Mathf.Pow(progress, 3);
                RayImage.color = Color.Lerp(_rayRedColor, Color.white, curProgress);
            });
        }
        
        /// <summary>
        /// Copies the current value text and scale onto the red overlay, shows it at alpha 0, then
        /// fades it in and out over flashTime. The overlay stays active at alpha 0 until
        /// ResetTextAnimation hides it.
        /// </summary>
        private void StartRedFlashValueAnimation(float flashTime) {
            float timeForPart = flashTime * 0.5f;
            
            _valueTextRed.color = _valueTextRed.color.SetA(0);
            _valueTextRed.text = ValueText.text;
            _valueTextRed.transform.localScale = ValueText.transform.localScale;
            _valueTextRed.gameObject.SetActive(true);
            _flashColorValuePath?.StopPath();
            _flashColorValuePath = EasingPath.EasingLinear(EasingPath.EasingLinear(CreateNewPath(true), timeForPart, 0, 1, (progress) => {
                float curProgress = 1 - Mathf.Pow(1-progress, 5);
                
                _valueTextRed.color = _valueTextRed.color.SetA(curProgress);
            }), timeForPart, 0, 1, (progress) => {
                float curProgress = Mathf.Pow(progress, 3);
                _valueTextRed.color = _valueTextRed.color.SetA(1-curProgress);
            });
        }
        
        /// <summary>
        /// Only positive values count as visible, so zero and negative values trigger the hide
        /// animation. The text is cleared unless _showZeroValue is set.
        /// </summary>
        private void SetValueText(long value) {
            bool needShow = value > 0;
            ValueText.text = needShow || _showZeroValue ? GameUtils.GetFormattedValueString(value) : string.Empty;
            ShowHideText(needShow);
        }

        /// <summary>
        /// Returns early when the visibility is unchanged, so repeated calls during a countdown do
        /// not restart the animations.
        /// </summary>
        private void ShowHideText(bool needShow) {
            if (_isValueShowing == needShow) return;

            _isValueShowing = needShow;

            if (_isValueShowing) {
                if (_hideTextAnim) {
                    _hideTextAnim.Stop();
                }
        
                if (_showTextAnim) {
                    _showTextAnim.Play();
                }
            }
            else {
                 if (_showTextAnim) {
                    _showTextAnim.Stop();
                }
        
                if (_hideTextAnim) {
                    _hideTextAnim.Play();
                }    
            }
        }

        /// <summary>
        /// Stops and resets the text animations, cancels the red value flash and hides its overlay.
        /// It sets the container scale from hasValue. Clearing _isValueShowing makes the next
        /// positive SetValueText play the show animation again.
        /// </summary>
        private void ResetTextAnimation(bool hasValue) {
            if (_hideTextAnim) {
                _hideTextAnim.Stop();
            }
        
            if (_showTextAnim) {
                _showTextAnim.Stop();
                _showTextAnim.ResetThis();
            }
            
            _flashColorValuePath?.StopPath();
            _flashColorValuePath = null;
            
            if (_valueTextRed) {
                _valueTextRed.gameObject.SetActive(false);
            }

            ValueTextContainer.localScale = hasValue ? Vector3.one : Vector3.zero;
            
            _isValueShowing = false;
        }

        private void SetText(string text) {
            ValueText.text = text;
            bool needShow = !string.IsNullOrEmpty(text);
            ShowHideText(needShow);
        }
        
        /// <summary>
        /// The text is assigned even when it is empty, but the show animation plays only for
        /// non-empty text.
        /// </summary>
        private void ShowBottomText(string text) {
            _bottomText.text = text;
            if (!string.IsNullOrEmpty(text)) {
                _showBottomTextAnim.Play();
            }
        }
    }
}
