/*
 * Base for the rocket game's main FSM states: each state reads the shared DynamicModel by fixed
 * keys, so the round state, rocket client and bot lists are whatever was last stored under
 * "State", "RocketGameClient", "Bots" and "BotsFakeLocal".
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;

namespace RocketGame.FsmMain
{
    // A state of the rocket game's main FSM: the scene model's round state, client and bot lists.
    public abstract class ARocketGameBaseState : AMainState
    {
        private readonly DynamicModel _model;

        protected ARocketGameBaseState(DynamicModel model)
        {
            _model = model;
        }

        protected override DynamicModel Model => _model;

        protected MwGameState State => Model.Get<MwGameState>("State");

        protected IGameClientRequester<MwRocketRequest> Client =>
            Model.Get<IGameClientRequester<MwRocketRequest>>("RocketGameClient");

        protected List<RoundBetInfo> Bots => Model.Get<List<RoundBetInfo>>("Bots");

        protected List<RoundBetInfo> BotsFakeLocal
        {
            get => Model.Get<List<RoundBetInfo>>("BotsFakeLocal");
            set => Model.Set("BotsFakeLocal", value);
        }

        protected void LogState(string stateName)
        {
            // State is null until a round state has been stored; the null-conditional reads then
            // log empty round and kf values instead of throwing.
            Log.Info($"Main state: {stateName}, round {State?.UniqueId}, kf {State?.KfValue}");
        }
    }
}
