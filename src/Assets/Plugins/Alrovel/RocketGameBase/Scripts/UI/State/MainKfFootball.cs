/*
 * Shows the main Kf value, held in hundredths so that 100 is drawn as "1.00x", and the number that
 * appears during a trick. ApplyState reads each server state: while the status is Play it ticks
 * the shown value up toward state.KfValue, and it works out whether the freestyle window is open.
 * On entering or leaving that window it raises model events that come back as TryShowTrick and
 * TryHideTrick, which switch _kfAddMode. Bounce effects play only in OnBounce mode. The Bet, Play
 * and Lose status handlers reset or freeze the counter and recolour the bounce image.
 */
using System;
using RocketFootball.Animations;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.UI.State;
using SolreTec;
using ZalmeNo.Internal.Proto.Cylarel;
using SolreTec.Common.Internal.Middleware;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.UI.State
{
    public class MainKfFootball : ARocketStateBehaviour
    {
        [SerializeField] private TMP_Text _tbKf;
        [SerializeField] private AxAnim _openKf;

        [SerializeField] private AxAnim _trickAnim;
        [SerializeField] private TMP_Text _tbTrickKf;
        [SerializeField] private TMP_Text _tbTrickAddedKf;
        [SerializeField] private AxScriptableAnimChangeable _trickSuccessAnim;

        [Space]
        [SerializeField] private Image _bounceEffectImage;
        [SerializeField] private Color _regularBounceEffectColor;
        [SerializeField] private Color _loseBounceEffectColor;

        [Space]
        [SerializeField] private TMP_Text _tbLoseKf;
        [SerializeField] private AxAnim _loseKfAnim;
        [Space]
        [SerializeField] private AxAnim _bounceOnLoseAnim;
        [SerializeField] private AxAnim _bounceOnLoseBackScaleAnim;
        [SerializeField] private AxAnim _bounceOnLoseBackAlphaAnim;

        [Header("Bounce")]
        [SerializeField] private AxAnim _bounceAnim;
        [SerializeField] private AxAnim _bounceBackScaleAnim;
        [SerializeField] private AxAnim _bounceBackAlphaAnim;

        [Space]
        [SerializeField] private TMP_Text _tbKfBackground;
        [SerializeField] private AxAnim _bounceBackTextScaleAnim;
        [SerializeField] private AxAnim _bounceBackTextAlphaAnim;

        [SerializeField] private float _mSpaceRate = 0.62f;
        [SerializeField] private float _mXSpaceRate = 0.61f;
        [SerializeField] private float _xSizeRate = 0.75f;
        [SerializeField] private float _trickHideDelay = 0.5f;
        [SerializeField] private float _trickShowWinKfTimeMult = 3f;
        [SerializeField] private float _loseTickTime = 0.5f;
        /// <summary>
        /// Seconds each eased tick path takes; 0.1 until OnTickTimeChanged replaces it with the
        /// model's TickTime.
        /// </summary>
        private float _tickTime = 0.1f;
        /// <summary>
        /// Highest target requested so far; TickIntervals ignores any target that is not above it,
        /// so the shown value only rises within a round.
        /// </summary>
        private long _currentTargetValue = 100;
        
        /// <summary>
        /// The setter copies each shown value into the model as "MainKfView" so that other bound
        /// views follow the counter.
        /// </summary>
        private long CurrentValue
        {
            get => _currentValue;
            set
            {
                _currentValue = value;
                Model.Set("MainKfView", value);
            }
        }
        private long _currentValue = 100;
        
        /// <summary>
        /// True when the last trick ended without success; SetLoseStatus then skips the bounce
        /// effect.
        /// </summary>
        private bool _wasLastTrickOnLose;

        /// <summary>
        /// Target value when the trick began; on success the difference from CurrentValue becomes
        /// the "+" amount.
        /// </summary>
        private long _freestyleStartValue = 100;
        private long _freestyleTargetValue = 100;

        /// <summary>
        /// Delayed hide of the trick text after a successful trick; it is stopped whenever a new
        /// trick starts or the round resets.
        /// </summary>
        private CPath _hideTrickKfPath;

        private PEventGameState _lastGameState = PEventGameState.Bet;

        /// <summary>
        /// OnBounce lets ball bounces play the effect; Tricks marks an open freestyle window.
        /// </summary>
        private KfAddMode _kfAddMode = KfAddMode.OnBounce;

        public MainKfFootball()
        {
            AddStart(StartInit);
        }

        protected void StartInit()
        {
            // Passing null hides the main text until a round sets a value.
            SetKfValue(null);

            _tbTrickKf.gameObject.SetActive(false);
            if (_tbTrickAddedKf)
            {
                _tbTrickAddedKf.gameObject.SetActive(false);
            }

            // Zero lets the first Play state with any positive KfValue start a tick path.
            _currentTargetValue = 0;
            AutoBind("OnTickTimeChanged", OnTickTimeChanged);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("OnStartTrickTime", TryShowTrick);
            AutoBind<bool>("OnStopTrickTime", TryHideTrick);
            AutoBind("OnBallBounce", OnBallBounce);
        }

        public void OnTickTimeChanged()
        {
            // TickTime is in milliseconds: the default 200 gives 0.2 s per tick path.
            _tickTime = Model.GetLong("TickTime", 200) / 1000f;
        }

        protected override void ApplyState(MwGameState state)
        {
            base.ApplyState(state);

            Model.Set("IsPlayState", state.Status == PEventGameState.Play);

            if (state.Freestyle?.FreestyleFinalValue is not null)
            {
                _freestyleTargetValue = state.Freestyle.FreestyleFinalValue;
            }

            // The server's freestyle window is trick time: it starts, goes on and stops (a success unless the crash came first).
            var trick = state.Status == PEventGameState.Play && state.Freestyle != null
                && state.Freestyle.CurrentTime >= state.Freestyle.StartTime && state.Freestyle.CurrentTime < state.Freestyle.EndTime;
            // TryShowTrick switches the mode to Tricks, so later states inside the same window
            // skip this branch and only report progress.
            if (trick && _kfAddMode != KfAddMode.Tricks)
            {
                Model.Invoke("OnStartTrickTime");
            }
            if (trick)
            {
                // Fraction of the window that has passed: start 1000, end 3000 and current 1500
                // give 500 / 2000 = 0.25.
                Model.Invoke("OnFootballTrickProgressChanged",
                    (float)(state.Freestyle.CurrentTime - state.Freestyle.StartTime) / (state.Freestyle.EndTime - state.Freestyle.StartTime));
            }
            else if (_kfAddMode == KfAddMode.Tricks)
            {
                // This runs only once the window is closed while still in Tricks mode; it passes
                // true if the status is still Play (success) and false if the round has ended.
                Model.Invoke("OnStopTrickTime", state.Status == PEventGameState.Play);
            }

            if (state.Status == PEventGameState.Play)
            {
                // TickIntervals ignores any KfValue that is not above the last target, so repeated
                // states do not restart the path.
                TickIntervals(state.KfValue);
            }
        }


        private void UpdateKfAddState(KfAddMode nextKfAddMode)
        {
            if (_kfAddMode == nextKfAddMode)
            {
                return;
            }

            _kfAddMode = nextKfAddMode;
        }

        private void OnBallBounce()
        {
            // Bounces are ignored during a trick window and outside Play.
            if (_kfAddMode != KfAddMode.OnBounce || StateCurrent?.Status != PEventGameState.Play)
            {
                return;
            }

            // Keeps the bounce effect from overlapping the trick success animation.
            if (_trickSuccessAnim.IsPlaying)
            {
                return;
            }

            // A bounce during a connection problem is not shown.
            if (Model.GetBool("ConnectionProblem", false))
            {
                return;
            }
            ShowBallBounceEffect();
        }

        private void ShowBallBounceEffect()
        {
            _bounceAnim.Play();
            _bounceBackScaleAnim.Play();
            _bounceBackAlphaAnim.Play();
        }

        #region StateChanging
        protected override void SetBetStatus()
        {
            _lastGameState = PEventGameState.Bet;

            _wasLastTrickOnLose = false;

            UpdateKfAddState(KfAddMode.OnBounce);

            if (_tbTrickAddedKf)
            {
                _tbTrickAddedKf.gameObject.SetActive(false);
            }

            _tbLoseKf.gameObject.SetActive(false);

            // Every value goes back to 100, that is "1.00x", for the next round.
            CurrentValue = 100;
            _currentTargetValue = 100;
            _freestyleStartValue = 100;
            _freestyleTargetValue = 100;

            Path = null;

            // A pending hide of the trick text from the previous round is stopped so it cannot
            // fire later.
            _hideTrickKfPath?.StopPath();
            _hideTrickKfPath = null;

            // Called with no value, so the main text is hidden during betting.
            SetKfValue();
            _openKf.ResetThis();
            _tbKf.color = Color.white;
            // Only the RGB channels are replaced; the image keeps its current alpha.
            _bounceEffectImage.color = _bounceEffectImage.color.SetR(_regularBounceEffectColor.r).SetG(_regularBounceEffectColor.g)
                .SetB(_regularBounceEffectColor.b);
        }

        protected override void SetPlayStatus()
        {
            _lastGameState = PEventGameState.Play;

            _wasLastTrickOnLose = false;

            UpdateKfAddState(KfAddMode.OnBounce);

            _tbLoseKf.gameObject.SetActive(false);
            
            Model.Set("IsPlayState", true);

            CurrentValue = 100;

            _openKf.Play();
            // The shown value is never below 1.00x, even when the state reports less.
            SetKfValue(Math.Max(CurrentValue, StateCurrent.KfValue));
            _tbKf.color = Color.white;
            _bounceEffectImage.color = _bounceEffectImage.color.SetR(_regularBounceEffectColor.r).SetG(_regularBounceEffectColor.g)
                .SetB(_regularBounceEffectColor.b);
        }

        protected override void SetLoseStatus()
        {
            _lastGameState = PEventGameState.Win;

            Path = null;
            _hideTrickKfPath?.StopPath();
            _hideTrickKfPath = null;

            if (_tbTrickAddedKf)
            {
                _tbTrickAddedKf.gameObject.SetActive(false);
            }
            _tbTrickKf.gameObject.SetActive(false);

            SetKfValue(StateCurrent.KfValue);

            // The lose colour replaces only RGB, as in the other status handlers.
            _bounceEffectImage.color = _bounceEffectImage.color.SetR(_loseBounceEffectColor.r).SetG(_loseBounceEffectColor.g).SetB(_loseBounceEffectColor.b);

            // The bounce effect plays on a loss unless a trick success animation is running or the
            // last trick already failed.
            if (!_trickSuccessAnim.IsPlaying && !_wasLastTrickOnLose)
            {
                ShowBallBounceEffect();
            }

            _tbLoseKf.gameObject.SetActive(true);
            // The final value is copied into the lose text before its animation plays.
            _tbLoseKf.text = _tbKf.text;
            _loseKfAnim.Play();
        }
        #endregion

        /// <summary>
        /// Eases the shown value from CurrentValue up to targetValue over tickTime, or over
        /// _tickTime if none is given. For example, current 150, target 230 and 0.2 s step the
        /// value through the 150..230 range in 0.2 s.
        /// </summary>
        private void TickIntervals(long targetValue, float? tickTime = null)
        {
            if (_currentTargetValue >= targetValue)
            {
                return;
            }

            _currentTargetValue = targetValue;

            var startValue = CurrentValue;

            Path = EasingPath.EasingLinear(CPath.Create(), tickTime ?? _tickTime,
                startValue,
                targetValue,
                (f) =>
                {
                    // The cast truncates the eased float, and values under 100 are raised to 100.
                    CurrentValue = Math.Max((long)f, 100);

                    SetKfValue(CurrentValue);
                });
        }

        private void SetKfValue(long? value = null)
        {
            bool active = value != null;

            _tbKf.gameObject.SetActive(active);

            if (active)
            {
                string text = GetValueText(value.Value);
                _tbKf.text = text;
                // While the trick text is visible it mirrors the main value.
                if (_tbTrickKf.gameObject.activeSelf)
                {
                    _tbTrickKf.text = text;
                }
            }
        }

        private string GetValueText(long value)
        {
            // Splits hundredths into whole and fraction parts: 1234 gives 12 and 34, so the text
            // reads "12.34x", and 105 reads "1.05x" because of the 00 format.
            long intPart = value / 100;
            long floatPart = value - intPart * 100;
            float xSize = _tbKf.fontSize * _xSizeRate;
            // Monospaced digits keep the text from jittering as the value ticks; the trailing x is
            // drawn at _xSizeRate of the font size.
            float mSpace = _tbKf.fontSize * _mSpaceRate;

            return $"<mspace={mSpace}>{intPart}</mspace>.<mspace={mSpace}>{floatPart:00}<mspace={xSize * _mXSpaceRate}><size={xSize}><b>x</b></size></mspace></mspace>";
        }

        private void TryShowTrick()
        {
            _hideTrickKfPath?.StopPath();
            _hideTrickKfPath = null;

            _wasLastTrickOnLose = false;

            _bounceAnim.Stop();
            _tbTrickKf.gameObject.SetActive(true);
            _tbTrickKf.text = _tbKf.text;

            Path = null;

            // The trick's added value is measured from the target reached before the window
            // opened.
            _freestyleStartValue = _currentTargetValue;

            // In Tricks mode ApplyState stops raising OnStartTrickTime, and OnBallBounce ignores
            // bounces.
            UpdateKfAddState(KfAddMode.Tricks);
        }

        private void TryHideTrick(bool isSuccess)
        {
            _wasLastTrickOnLose = !isSuccess;

            if (isSuccess)
            {
                _trickSuccessAnim.Play();
            }

            _hideTrickKfPath?.StopPath();

            if (isSuccess)
            {
                // On success the trick text stays up for _trickHideDelay seconds, then hides.
                _hideTrickKfPath = CreateNewPath()
                    .Wait(_trickHideDelay)
                    .Action(() =>
                    {
                        _tbTrickKf.gameObject.SetActive(false);
                    });

                // For example, CurrentValue 340 with a start of 200 gives 140, shown as "+1.40x".
                var addedValue = CurrentValue - _freestyleStartValue;

                UpdateKfAddState(KfAddMode.OnBounce);

                TickIntervals(_currentTargetValue);

                if (addedValue > 0)
                {
                    ShowAddedKfValue(addedValue);
                }
            }
            else // Trick is lose
            {
                _hideTrickKfPath = null;
                _tbTrickKf.gameObject.SetActive(false);

                UpdateKfAddState(KfAddMode.OnBounce);

                TickIntervals(_currentTargetValue);
            }
        }

        private void ShowAddedKfValue(long addedValue)
        {
            // The added-value text is optional; without it the amount is not shown.
            if (!_tbTrickAddedKf)
            {
                return;
            }
            
            var text = GetValueText(addedValue);
            _tbTrickAddedKf.text = "+" + text;
            _tbTrickAddedKf.gameObject.SetActive(true);
        }

        private enum KfAddMode
        {
            OnBounce,
            Tricks
        }
    }
}
