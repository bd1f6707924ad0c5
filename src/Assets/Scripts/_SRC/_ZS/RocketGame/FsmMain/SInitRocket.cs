/*
 * Serves as the rocket game's initial state. It asks the rocket client for game info and history,
 * applies the returned info to the model, stores the currency and marks the info as applied. The
 * game counts as ready once the current state's status is Play or Bet.
 */
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;

namespace RocketGame.FsmMain
{
    public class SInitRocket : SolreTec.Common.SingleGames.SInit
    {
        public SInitRocket(DynamicModel model) : base(model)
        {
        }

        /// <summary>
        /// Resolved from the model on every access. The value is stored under this key by
        /// RocketGameMain.SetGameClient.
        /// </summary>
        private IGameClientRequester<MwRocketRequest> Client =>
            Model.Get<IGameClientRequester<MwRocketRequest>>("RocketGameClient");

        public override void RequestGameInfo()
        {
            var observableOut = Client.Request(new MwRocketRequest
            {
                RequestGameInfo = true,
                RequestHistoryInfo = true,
            });
            observableOut
                .Select(res =>
                {
                    // A missing GameInfo is turned into an exception here, so the response goes to
                    // the error handler rather than the success path.
                    if (res.ResponseRocket.GameInfo == null) throw new System.NullReferenceException("Info is NULL");
                    return res;
                })
                .ObserveOnMainThread()
                .Subscribe(res =>
                    {
                        Log.Info($"Rocket config: {res.ResponseRocket.GameInfo}");
                        org.ElvoMex.Core.Games.Common.RocketUtils.ApplyInfo(Model, res.ResponseRocket.GameInfo);
                        Model.Set("Currency", res.Currency);
                        Model.Set("InfoApplied", true);
                        InfoApplied = true;
                    },
                    error =>
                    {
                        // The InfoRequested flag is cleared when the request fails.
                        InfoRequested = false;
                        Log.Error(error);
                    }
                );
        }

        public override bool CheckGameReady()
        {
            var state = Model.Get<MwGameState>("State");
            // A missing state, or any other status such as Win, reports not ready.
            return state != null && state.Status is PEventGameState.Play or PEventGameState.Bet;
        }
    }
}
