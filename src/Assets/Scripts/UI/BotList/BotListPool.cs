/*
 * Shows the round's list of bot bets, merging local, server and fake-local bets into one capped,
 * sorted list, and shifts the whole panel down while a jackpot popup is shown. Model events call
 * OnBotsChanged to rebuild the list and OnStateChanged to reset per-round state. A jackpot event
 * plays a sound, shifts the panel by an amount that depends on the screen's aspect ratio, lowers
 * the row cap and flies a pooled star to the jackpot panel. Closing the popup and ending the round
 * each change the shift and the cap again.
 */
using System.Collections.Generic;
using System.Linq;
using RocketGame.ObjectPool;
using RocketGame.UI.Jp;
using SolreTec.Common;
using UnityEngine;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Lists;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.UI
{
    public class BotListPool : RectItemsLinkedListPool<ABot, RoundBetInfo>
    {
        /// <summary>
        /// Row caps: _maxPanels normally, _maxPanelsOnJP while the jackpot popup opens,
        /// _maxPanelsOnMiniJP after it closes; the active cap is held in _maxCurrent.
        /// </summary>
        [SerializeField] private int _maxPanels = 15;
        [SerializeField] private int _maxPanelsOnJP = 11;
        [SerializeField] private int _maxPanelsOnMiniJP = 12;
        
        [SerializeField] private JackpotBotPanelView _jackpotBotPanel;
        
        [SerializeField] private string _jackpotSound = "jackpot";
        [SerializeField] private bool _jackpotSoundOnlyOnOther = true;
        
        /// <summary>
        /// Range of width/height ratios that CalculateAspectRatioOptions maps onto the shift range
        /// below.
        /// </summary>
        [SerializeField] private float _minAspectRatio = 1.54f;
        [Space(26)]
        [SerializeField] private float _maxAspectRatio = 1.778f;
        
        [SerializeField] private float _minShiftYOnOpen = -155;
        [Space(26)]
        [SerializeField] private float _maxShiftYOnOpen = -205;
        
        /// <summary>
        /// Overwritten on each jackpot by CalculateAspectRatioOptions, and also the reference
        /// distance that MoveWithShift divides by to scale its animation time.
        /// </summary>
        [SerializeField] private float _shiftYOnOpen = -205;
        [SerializeField] private float _shiftYOnPopupClosed = -130;
        [SerializeField] private float _shiftTime = 0.8f;
        
        [Space] 
        [SerializeField] private JackpotStar _starPrefab;
        [SerializeField] private Transform _starsContainer;
        [SerializeField] private Transform _jackpotStarEndPos;

        private int _maxCurrent;

        /// <summary>
        /// Names whose win effect has already played this round; it is emptied on each Bet state,
        /// so each name plays the effect once per round.
        /// </summary>
        private List<string> _eventWinShowed = new List<string>();
        private PEventGameState _statusLast;

        /// <summary>
        /// Resting position captured in Awake; every shift is measured from it, not from the
        /// current position.
        /// </summary>
        private Vector3 _localPosOnStart;
        private CPath _movePath;

        private GameObjectPool<JackpotStar> _starsPool;

        public BotListPool()
        {
            AddAwake(OnListAwake);
            AddStart(StartThis);
        }

        private void OnListAwake()
        {
            _maxCurrent = _maxPanels;
            _localPosOnStart = transform.localPosition;
            
            _starsPool = new GameObjectPool<JackpotStar>(_starPrefab, _starsContainer);
            
            _jackpotBotPanel.Init();
            _jackpotBotPanel.Close();
        }

        private void StartThis()
        {
            DisablePrefab();

            AutoBind("OnBotsFakeLocalChanged", OnBotsChanged);
            AutoBind("OnBotsLocalChanged", OnBotsChanged);
            AutoBind("OnBotsChanged", OnBotsChanged);
            AutoBind<MwGameState>("OnStateChanged", OnStateChanged);
            
            AutoBind<Vector3, PEventJackpot, string, PClient, long>("OnJackpotStarNeedFly", OnJackpotStarNeedFly);
        }

  
        protected override void SetInfo(ABot itemUI, RoundBetInfo itemData, int index)
        {
            // The win effect shows only the first time a name appears with a positive win, and the
            // flag is set before base.SetInfo runs; later refreshes of the same row skip it.
            bool showWin = itemData.Win > 0 && !_eventWinShowed.Contains(itemData.Name);
            itemUI.ShowWin = showWin;
            
            base.SetInfo(itemUI, itemData, index);

            if (showWin)
            {
                _eventWinShowed.Add(itemData.Name);
            }
        }

        public void OnBotsChanged()
        {
            // Local bets come first, with winners ahead of the rest and then ordered by TimeWin.
            var bots = new List<RoundBetInfo>();

            bots.AddRange(RocketUtils.SortBotsByWinState(
                    Model.Get("BotsLocal", new List<RoundBetInfo>()))
                .OrderByDescending(b => b.Win > 0)
                .ThenBy(b => b.TimeWin));
            
            // Server bets that share a name with a local bet are dropped, then fake-local bets
            // that share a name with a remaining server bet are dropped.
            var botsServer = Model.Get("Bots", new List<RoundBetInfo>()).Where(bot => bots.All(b => bot.Name != b.Name)).ToList();
            var botFakeLocals = Model.Get("BotsFakeLocal", new List<RoundBetInfo>()).Where(bot => botsServer.All(b => bot.Name != b.Name)).ToList();
            
            botsServer.AddRange(botFakeLocals);

            bots.AddRange(RocketUtils.SortBotsByWinState(botsServer));

            // The cap is applied after merging, so local bets fill rows first; with 11 rows and 8
            // local bets, only 3 rows remain for server and fake-local bets.
            bots = bots.Count > _maxCurrent ? bots.Take(_maxCurrent).ToList() : bots;
            
            // Only the kept rows are reordered: the current device's bets first, then winners,
            // then by TimeWin.
            bots = bots.OrderByDescending(b => b.IsCurrentDevice)
                .ThenByDescending(b => b.Win > 0)
                .ThenBy(b => b.TimeWin)
                .ToList();
            
            RefreshList(bots);
        }

        public void OnStateChanged(MwGameState state)
        {
            if (state.Status == PEventGameState.Bet)
            {
                _eventWinShowed = new List<string>();
            }

            // Only a change from Win to Bet clears both bet lists in the model.
            if (_statusLast == PEventGameState.Win && state.Status == PEventGameState.Bet)
            {
                Model.SilentSet("BotsLocal", new List<RoundBetInfo>());
                Model.Set("Bots", new List<RoundBetInfo>());
            }
            
            // Round-end handling runs once, on entering Win, and not on repeated Win updates.
            if (_statusLast != PEventGameState.Win && state.Status == PEventGameState.Win)
            {
                OnRoundEnd();
            }
            
            _statusLast = state.Status;
        }

        private void OnJackpotStarNeedFly(Vector3 startPos, PEventJackpot jackpotEvent, string shopName, PClient client, long amount)
        {
            // When _jackpotSoundOnlyOnOther is set, the sound plays only if the jackpot's DeviceId
            // is zero or negative.
            if (!_jackpotSoundOnlyOnOther || jackpotEvent.DeviceId <= 0)
            {
                Settings.Invoke("OnSoundManagerPlay", _jackpotSound);
            }
            
            // The shift is computed from the current screen before the panel moves, and the cap is
            // lowered before the rebuild so the list shrinks at once.
            _jackpotBotPanel.Close();
            CalculateAspectRatioOptions();
            MoveWithShift(_shiftYOnOpen);
            _maxCurrent = _maxPanelsOnJP;
            OnBotsChanged();
            
            var star = _starsPool.Rent();
            // The first callback fills and opens the jackpot panel when the star arrives; the
            // second returns the star to the pool.
            star.Play(startPos, _jackpotStarEndPos.position,
                () =>
                {
                    _jackpotBotPanel.SetData(jackpotEvent, shopName, client, amount);
                    _jackpotBotPanel.ShowNewJackpot(OnJackpotPopupClose);
                },
                () =>
                {
                    _starsPool.Return(star);
                });
        }

        private void CalculateAspectRatioOptions()
        {
            float aspectRatio = (float)Screen.width / Screen.height;
            float result;

            // With the range 1.54 to 1.778 and shifts -155 to -205, a ratio of 1.659 is halfway
            // and gives -180; ratios outside the range clamp to the ends.
            if (aspectRatio >= _maxAspectRatio)
            {
                result = _maxShiftYOnOpen;
            }
            else if (aspectRatio <= _minAspectRatio)
            {
                result = _minShiftYOnOpen;
            }
            else
            {
                result = Mathf.Lerp(_minShiftYOnOpen, _maxShiftYOnOpen, Mathf.InverseLerp(_minAspectRatio, _maxAspectRatio, aspectRatio));
            }
            
            _shiftYOnOpen = result;
        }

        private void OnJackpotPopupClose()
        {
            MoveWithShift(_shiftYOnPopupClosed);
            _maxCurrent = _maxPanelsOnMiniJP;
            OnBotsChanged();
        }

        /// <summary>
        /// The normal shift and row cap come back only when the jackpot panel calls back from its
        /// round-end step.
        /// </summary>
        private void OnRoundEnd()
        {
            _jackpotBotPanel.OnRoundEnd(() =>
            {
                MoveWithShift(0);
                _maxCurrent = _maxPanels;
                OnBotsChanged();
            });
        }

        private void MoveWithShift(float shift)
        {
            var needPos = new Vector3(_localPosOnStart.x, _localPosOnStart.y + shift, _localPosOnStart.z);
            var currentPos = transform.localPosition;
            
            // Any running move is stopped first so that two paths never drive the position at
            // once.
            _movePath?.StopPath();
            
            if (needPos == currentPos)
            {
                _movePath = null;
                
                return;
            }
            
            // Duration scales with distance relative to _shiftYOnOpen; with _shiftYOnOpen at -205
            // and _shiftTime at 0.8, a move from -205 to 0 takes 0.8 s and a move from -205 to
            // -130 takes about 0.29 s.
            var animTime = Mathf.Abs((transform.localPosition.y - needPos.y) / _shiftYOnOpen) * _shiftTime;

            // Only Y is animated; X and Z stay at their start values.
            _movePath = CreateNewPath()
                .EasingLinear(animTime, currentPos.y, needPos.y, progress =>
                {
                    transform.localPosition = new Vector3(needPos.x, progress, needPos.z);
                });
        }
    }
}
