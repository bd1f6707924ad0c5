/*
 * Builds each player's finite state machine and feeds it game events, lucky-bet end and
 * default-bet changes under the handler's own name. At Awake it collects IIndexed children,
 * inactive ones included, and later hands each the player's Index. Border settings go to the base
 * class and then to the serialized FootballPlayer.
 */
using System.Collections.Generic;

using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;

using RocketGame.FsmPlayer;
using RocketGame.Game;

using RocketUI.Betting;
using RocketUI.Currency;

using SolreTec.Common.Tools.Indexing;
using SolreTec.SingleGameCommon.Players;

using RocketFootball.UI.Player;

using UnityEngine;

using ZalmeNo.Internal.Proto.Cylarel;
using SolreTec.InputControl.Input;

namespace RocketFootball.FsmPlayer
{
    public class FootballPlayerMain : PlayerMain
    {
        [SerializeField]
        private FootballPlayer _footballPlayer;

        /// <summary>
        /// -1 marks that no BetDefault value has been seen yet.
        /// </summary>
        private int _lastBetDefault = -1;
        private List<IIndexed> _indexedSubscribers = new List<IIndexed>();

        public FootballPlayerMain()
        {
            AddAwake(SetupIndexed);
        }

        private void SetupIndexed()
        {
            GetComponentsInChildren(true, _indexedSubscribers);
        }

        #region Player FSM

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind<PGameEvent>(nameof(OnGameEvent), OnGameEvent);
            AutoBind(nameof(OnBetDefaultChanged), OnBetDefaultChanged);
            AutoBind<int>(nameof(OnLuckyBetEnd), OnLuckyBetEnd);
        }

        /// <summary>
        /// Each state receives this player's index and the shared Model.
        /// </summary>
        protected override FSM CreatePlayerFsm(int playerIndex)
        {
            var fsm = new FSM();
            fsm.Add(new SPInit(playerIndex, Model), "");
            fsm.Add(new SPReady(playerIndex, Model), "");
            fsm.Add(new SWait(playerIndex, Model), "");
            fsm.Add(new SBetWait(playerIndex, Model), "");
            fsm.Add(new SBet(playerIndex, Model), "");
            fsm.Add(new SCancelBet(playerIndex, Model), "");
            fsm.Add(new SPlay(playerIndex, Model), "");
            fsm.Add(new STakeWait(playerIndex, Model), "");
            fsm.Add(new STakeWin(playerIndex, Model), "");
            fsm.Add(new SLose(playerIndex, Model), "");
            fsm.Add(new SError(playerIndex, Model), "");

            return fsm;
        }

        #region OnGameEvent

        protected void OnGameEvent(PGameEvent ev)
        {
            Fsm.Invoke(nameof(OnGameEvent), ev);
        }

        #endregion OnGameEvent

        #endregion Player FSM

        #region Set Bonus Settings

        public override void SetBorderSettings(int all, int current, float areaWidth)
        {
            base.SetBorderSettings(all, current, areaWidth);
            _footballPlayer.SetBorderSettings(all, current, areaWidth);
        }

        #endregion Set Bonus Settings

        /// <summary>
        /// The first call only records the value; after that the machine is told only when the
        /// value leaves zero. For the sequence 5, 0, 10, the 5 is recorded, the 0 is recorded
        /// silently and the 10 triggers the invoke.
        /// </summary>
        protected void OnBetDefaultChanged()
        {
            var currentBetDefault = Model.GetInt("BetDefault");

            if (currentBetDefault != _lastBetDefault)
            {
                if (_lastBetDefault == -1)
                {
                    _lastBetDefault = currentBetDefault;
                    return;
                }

                if (_lastBetDefault == 0)
                {
                    Fsm.Invoke(nameof(OnBetDefaultChanged));
                }

                _lastBetDefault = currentBetDefault;
            }
        }

        protected void OnLuckyBetEnd(int playerIndex)
        {
            // The event carries a player index, so only the matching player passes it to its
            // machine.
            if (playerIndex == Index)
                Fsm.Invoke(nameof(OnLuckyBetEnd));
        }

        protected override void SetIndexToComponents()
        {
            // Relies on the list SetupIndexed fills at Awake; before that the list is empty and no
            // index is assigned.
            foreach (var subscriber in _indexedSubscribers)
            {
                subscriber.Index = Index;
            }
        }
    }
}
