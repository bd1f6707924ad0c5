using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests
{
    // The main game client as the scenes see it (GlobalModelFields.MainGameClient): answers each request with
    // Answer, or never while Silent.
    internal class FakeMainClient : IGameClientMainRequester
    {
        public Func<MwRequest, MwResponse> Answer = _ => Empty();
        public bool Silent;
        public int Reconnects;

        public ByteString Token => ByteString.Empty;
        public PClient ClientId => PClient.Pilot;
        public ulong DeviceId => 1;
        public bool Connected => true;
        public IGameClientHandler ClientHandler { get; set; }

        // An answer as the converter makes it (no balances, no events).
        public static MwResponse Empty() => new MwResponse { Balances = new RepeatedField<PBalance>() };

        public IObservable<MwResponse> Request(MwRequest req, ByteString trx = null, PModule[] subscribeModules = null,
            bool forceSubscribe = false)
        {
            return Silent ? new Subject<MwResponse>() : Observable.Return(Answer(req));
        }

        public void Reconnect() => Reconnects++;

        public void UpdatePings(bool loadBestData = false, bool force = false)
        {
        }

        public PPlayersCount GetPlayerCount() => new PPlayersCount();
    }
}
