/*
 * Main middleware link for a game client. It exposes the session token, client kind, device id and
 * a connected flag, and takes a settable response handler. It sends an MwRequest, optionally with
 * a transaction and modules to subscribe, and returns the reply as an observable. It also
 * reconnects, refreshes pings and reports player counts.
 */
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using Google.Protobuf;
using System;

namespace SolreTec.Common.Internal.Client
{

    public interface IGameClientMainRequester
    {
        ByteString Token { get; }
        PClient ClientId { get; }
        ulong DeviceId { get; }
        bool Connected { get; }
        IGameClientHandler ClientHandler { get; set; }

        IObservable<MwResponse> Request(
            MwRequest req, ByteString trx = null,
            PModule[] subscribeModules = null,
            bool forceSubscribe = false);
        void Reconnect();

        void UpdatePings(
            bool loadBestData = false,
            bool force = false
        );

        PPlayersCount GetPlayerCount();
    }
}
