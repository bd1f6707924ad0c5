/*
 * Serves as the state after the rocket crashes. On entry it pushes the round's coefficient into
 * the history, stops the engine sound, plays the stop sound, stops the holiday bet music and
 * clears HyperSpeedState. It leaves for the reload state, or "Ready" if there is none, once the
 * status becomes Bet. That status is checked once shortly after entry and on every
 * "OnStateChanged" event.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using SolreTec;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using ZalmeNo.Internal.Proto.Types;
using UnityEngine;

namespace RocketGame.FsmMain
{
    public class SLose : ARocketGameBaseState
    {
        public override string StateName => "Lose";

        public SLose(DynamicModel model) : base(model)
        {
            AddEnter(Enter);
            AddEnter(CheckModeSpecificSounds);
            // The delayed single check also covers a status that was already Bet before this state
            // started, so no further event is needed.
            AddOne(OnStateChanged, 0.1f);
            Bind("OnStateChanged", OnStateChanged);
        }

        private void Enter()
        {
            UpdateHistory();
            PlayLoseSound();
            Model.Set("HyperSpeedState", false);
            LogState("lose");
        }

        protected virtual void PlayLoseSound()
        {
            Model.EventManager.Invoke("OnSoundManagerStop", "rocket_idle");
            Model.EventManager.Invoke("OnSoundManagerPlay", "stop");
        }

        private void CheckModeSpecificSounds()
        {
            Model.EventManager.Invoke("OnSoundManagerStop", "xmas_bg_bet");
        }
        
        private void OnStateChanged()
        {
            if (State.Status == PEventGameState.Bet)
            {
                // A null reload state name falls back to "Ready".
                Parent.Change(CommonUtils.GetReloadStateName() ?? "Ready");
            }
        }

        private void UpdateHistory()
        {
            var history = Model.GetList("History", new List<long>());
            // The new value goes to the front and the last entry is removed, so the history keeps
            // its length. For example, [a, b, c] with value k becomes [k, a, b]. For an empty list
            // the inserted value is the one removed, leaving the list empty.
            history.Insert(0, State.KfValue);
            history.RemoveAt(history.Count - 1);

            Model.EventManager.Invoke("OnHistoryChanged");
        }
    }
}
