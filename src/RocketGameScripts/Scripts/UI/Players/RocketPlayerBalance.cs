/*
 * Binds PlayerBalance to one player's indexed model fields and events, and setting Index moves all
 * bindings to the new index. The last state pushed by the player decides whether a plain
 * balance-up event animates. During Win, WinInfo or Jp it is ignored, because the win sequence
 * drives its own delayed count-up through "BalanceAnimCounterWithDelay".
 */
using RocketGame.Game;
using SolreTec;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayerBalance : PlayerBalance, IIndexed, IPlayerStateSubscriber
    {
        /// <summary>
        /// -1 means not yet bound, so the first assignment binds without unbinding.
        /// </summary>
        private int _index = -1;
        private EPilotPlayerStateType _lastState;
        
        public int Index {
            get => _index;
            set {
                // Assigning the same index does nothing, which avoids binding the same handlers
                // twice.
                if (_index == value) {
                    return;
                }

                if (_index >= 0) {
                    // Removes the handlers for the old index before it changes, because every key
                    // is built from Index.
                    UnBind();
                }

                _index = value;
                Bind();
            }
        }

        protected override long Balance => Model.GetLong(CommonUtils.Field(Index, "Balance"));
        protected override string Currency => Model.GetString(CommonUtils.Field(Index, "Currency"));
        protected override bool OuterBalanceBalanceBlock => Model.GetBool(CommonUtils.Field(Index, "BalanceUpdateBlock"));

        public void SetState(EPilotPlayerStateType state) {
            _lastState = state;
        }

        protected override void SendStatsChangeBalance(long newBalance) {
            base.SendStatsChangeBalance(newBalance);
            // Broadcasts the index and value so other listeners see the balance this player is
            // actually shown.
            Model.EventManager.Invoke("OnLocalBalanceChange", Index, newBalance);
        }

        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Balance")), OnBalanceChanged);
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "BalanceUpdateBlock")), OnBalanceUpdateBlock);
            Model.EventManager.Bind(CommonUtils.Event(Index, "BalanceUpAnim"), OnBalanceUpAnimEvent);
            Model.EventManager.Bind<float, float>(CommonUtils.Event(Index, "BalanceAnimCounterWithDelay"), AnimCounterWithDelay);
        }

        protected override void UnBind() {
            base.UnBind();
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Balance")), OnBalanceChanged);
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "BalanceUpdateBlock")), OnBalanceUpdateBlock);
            Model.EventManager.UnBind(CommonUtils.Event(Index, "BalanceUpAnim"), OnBalanceUpAnimEvent);
            Model.EventManager.UnBind<float, float>(CommonUtils.Event(Index, "BalanceAnimCounterWithDelay"), AnimCounterWithDelay);
        }

        private void OnBalanceUpAnimEvent() {
            // For example, a balance-up during Win returns here, leaving the win's delayed counter
            // as the only animation.
            switch (_lastState) {
                case EPilotPlayerStateType.Win:
                case EPilotPlayerStateType.WinInfo:
                case EPilotPlayerStateType.Jp:
                    return;
            }

            OnBalanceUpAnim();
        }
    }
}
