/*
 * Sends rocket requests through the shared main client, tagged with this module, the seat and the
 * modules to subscribe, and copies each answer into the scene's model. Answers to its own requests
 * and pushed responses both go through ApplyResponse. History is written only for answers to
 * requests that asked for it. Keys written include LastSuccessResponseTime, Ping, History,
 * PilotPlayerBets, TickTime and State.
 */
using System;
using System.Linq;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.RocketGame.InternalRocket
{
    // The rocket game's side of the game client: sends its requests through the main client and puts
    // every answer (state, info, history, jackpots, the seats' current bets, balances, events) into the scene's model.
    public class RocketGameClient : AGameClientModule, IGameClientHandler, IGameClientRequester<MwRocketRequest>
    {
        private readonly IGameClientMainRequester _client;
        private readonly PModule _module;
        private readonly PModule[] _subscribeModules;

        public MiddlewareConverter Converter { get; }

        public RocketGameClient(DynamicModel model, IGameClientMainRequester client, MiddlewareConverter converter,
            PModule module, PModule[] subscribeModules) : base(model)
        {
            _client = client;
            Converter = converter;
            _module = module;
            // With no subscribe list given, the module subscribes only to itself.
            _subscribeModules = subscribeModules ?? new[] {module};
        }

        public IObservable<MwResponse> Request(MwRocketRequest gameRequest, MwRequest request = null,
            bool addConnection = true, int place = 0, bool forceSubscribe = false)
        {
            // A caller's MwRequest keeps its other fields, such as the OTP that RequestPin adds,
            // but its module, place and rocket request are overwritten.
            request ??= new MwRequest();
            request.Module = _module;
            request.PlaceId = place;
            request.RequestRocket = gameRequest;
            // With addConnection false no subscribe list is sent. Do applies each response as it
            // passes through, before the caller's subscribers see it.
            return _client.Request(request, null, addConnection ? _subscribeModules : null, forceSubscribe)
                .Do(res => ApplyResponse(res, gameRequest.RequestHistoryInfo));
        }

        /// <summary>
        /// Pushed responses never write history.
        /// </summary>
        public void ResponseHandle(MwResponse res) => ApplyResponse(res, false);

        public IObservable<MwResponse> RequestReconnect() =>
            Request(new MwRocketRequest {RequestState = true, RequestGameInfo = true}, null, true, 0, true);

        public IObservable<MwResponse> RequestPin() =>
            Request(new MwRocketRequest(), new MwRequest {MobileOtp = new PMobileOTP()});

        public string LogResponse(MwResponse res) =>
            $"{res.GameModule} {res.Status} {res.ResponseRocket?.GameState?.Status} kf={res.ResponseRocket?.GameState?.KfValue}";

        private void ApplyResponse(MwResponse res, bool withHistory)
        {
            if (res == null)
            {
                return;
            }

            // Set before the rocket part is checked, so any non-null response refreshes this
            // timestamp.
            Model.Set("LastSuccessResponseTime", DateTime.Now);
            OnResponseHandler(res);

            var rocket = res.ResponseRocket;
            if (rocket == null)
            {
                return;
            }

            if (rocket.Ping != null)
            {
                // Ping.Time is read as a Windows file time. FromFileTime returns local time, which
                // matches DateTime.Now, so a stamp 0.25 s old gives 250.
                Model.Set("Ping", (int)(DateTime.Now - DateTime.FromFileTime((long)rocket.Ping.Time)).TotalMilliseconds);
            }

            if (rocket.GameInfo != null)
            {
                UpdateInfo(rocket.GameInfo.StateName, rocket.GameInfo.ValueFormat, rocket.GameInfo.Language);
                UpdateFlagLogo(rocket.GameInfo.DisableLogo);
                UpdateClientFlags(rocket.GameInfo.Flags);
                UpdateReferrer(rocket.GameInfo.Referrer);
            }

            if (withHistory && rocket.History != null)
            {
                Model.Set("History", rocket.History.ToList());
            }

            HandleJackpot(rocket.Jackpots);

            if (rocket.CurrentBets != null)
            {
                Model.Set("PilotPlayerBets", rocket.CurrentBets.ToList());
            }

            if (rocket.GameState != null)
            {
                // A zero or negative tick interval keeps the previous TickTime.
                if (rocket.GameState.TickInterval > 0)
                {
                    Model.Set("TickTime", rocket.GameState.TickInterval);
                }

                // State is set last, so listeners to its change see the info, bets and TickTime of
                // the same response already in the model.
                Model.Set("State", rocket.GameState);
            }
        }
    }
}
