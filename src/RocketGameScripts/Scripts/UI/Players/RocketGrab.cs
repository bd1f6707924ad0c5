/*
 * Displays the amount a player would collect at the current multiplier, but only while their seat
 * is in Play. It listens for "MainKfView" and "PlayersCountActive" only while enabled. It gets its
 * state through SetState from the player's subscriber list, and any other state leaves the text
 * untouched.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Core.Utils;
using RocketGame.Game;
using RocketGame.PilotCommon.UI;
using SolreTec;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;

namespace RocketGame.UI.Players {
    public class RocketGrab : MonoBehaviourTool, IPlayerStateSubscriber, IIndexed {
        [SerializeField] private TextAutoSizer _textAutoSizer;
        private MwBet PilotBet => Model.Get<MwBet>(CommonUtils.Field(Index, "PilotBet"));
        private EPilotPlayerStateType _stateCurrent;

        public int Index { get; set; }

        public RocketGrab() {
            AddEnable(OnEnableThis);
            AddDisable(OnDisableThis);
        }

        private void OnEnableThis() {
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged("MainKfView"), RefreshThis);
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged("PlayersCountActive"), RefreshInNextFrame);
            RefreshThis();
        }

        private void OnDisableThis() {
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged("MainKfView"), RefreshThis);
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged("PlayersCountActive"), RefreshInNextFrame);
        }

        private void RefreshThis() {
            if (_stateCurrent != EPilotPlayerStateType.Play || PilotBet == null) {
                return;
            }

            // Multipliers below 100 are raised to 100, so the shown amount is never less than the
            // bet.
            var mainKfView = Math.Max(100L, Model.GetLong("MainKfView"));
            
            // Integer math with the multiplier in hundredths: bet 200 at MainKfView 250 gives 200
            // * 250 / 100 = 500, and remainders are dropped.
            var winView = PilotBet.Bet * mainKfView / 100;
            var winFormat = GameUtils.FormatValue(winView);
            // Pads the value to a monospace width of 66% of the preferred size, truncated to int.
            _textAutoSizer.SetText(Text.Get("app.game.grab", GameUtils.FormatMonospace(winFormat, (int) (_textAutoSizer.PreferredSize * 0.66f))));
        }

        private void RefreshInNextFrame() {
            // Defers the refresh to a path action instead of running it inside the event handler.
            Path = CPath.Create().Action(RefreshThis);
        }

        public void SetState(EPilotPlayerStateType state) {
            _stateCurrent = state;
            RefreshThis();
        }
    }
}
