/*
 * Stands in for the TCP game client in demo mode by calling the scene's AGameLocalServer directly.
 * Send converts the middleware request to a protocol request, gets the answer synchronously and
 * returns it as an already-completed observable. Update keeps the event subscription on whichever
 * server is currently Instance. Being connected only means a local server exists, so Init does
 * nothing and Reconnect only resets the first-request flag. The converter is fetched from the
 * factory on each use.
 */
using System;
using log4net;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.LocalServer
{
    // The game client of demo mode: requests go to the scene's local server, its events come back as pushes.
    public class GameTcpClientLocal : IGameTcpClient<MwRequest, MwResponse>
    {
        private readonly Func<MiddlewareConverter> _converterFactory;
        private AGameLocalServer _server;

        public Action<MwResponse> OnReceiveResponse { get; set; }
        public bool IsFirstRequestAfterConnect { get; set; } = true;
        public TcpStats TcpStats { get; } = new TcpStats();
        public string TcpIp => "local";

        private MiddlewareConverter Converter => _converterFactory?.Invoke();

        public GameTcpClientLocal(Func<MiddlewareConverter> converterFactory)
        {
            _converterFactory = converterFactory;
        }

        public void Init(TcpConfig config, ILog log)
        {
        }

        public void Update(float dt)
        {
            // Unsubscribing from the old server before binding the new one means a replaced
            // server's events no longer reach this client.
            if (_server != AGameLocalServer.Instance)
            {
                if (_server != null)
                {
                    _server.OnReceiveEvent -= OnEvent;
                }
                _server = AGameLocalServer.Instance;
                if (_server != null)
                {
                    _server.OnReceiveEvent += OnEvent;
                }
            }
        }

        public bool IsConnected() => AGameLocalServer.Instance != null;

        public void Reconnect()
        {
            IsFirstRequestAfterConnect = true;
        }

        public IObservable<MwResponse> Send(MwRequest request)
        {
            if (AGameLocalServer.Instance == null)
            {
                // Without a server the failure is delivered through the observable as a Failed
                // connection error, so callers see it in their error handler rather than as a
                // thrown exception.
                return Observable.Throw<MwResponse>(new ConnectionException(PResult.Failed));
            }

            PClientResponse response;
            var req = Converter.ToRequest(request);
            try
            {
                response = AGameLocalServer.Instance.RequestHandle(req);
            }
            catch (GameTcpException<PPilotStatus> e)
            {
                // A pilot game exception becomes an Ok response whose pilot part carries the
                // exception's status and message, so the caller gets a game-level error instead of
                // a failed request.
                response = new PClientResponse
                {
                    Status = PStatus.Ok,
                    Pilot = new PPilotGameResponse {Status = e.Status, StatusDescription = e.Message}
                };
            }
            // The local server holds no device names: its bots get names by id, as the game server stand-in gives them.
            if (req.Names != null && response.Names == null)
            {
                response.Names = new PDeviceNames();
                foreach (var id in req.Names.DeviceIds)
                {
                    response.Names.DeviceIds.Add(new PDeviceId {DeviceId = id.DeviceId, ClientId = id.ClientId, Name = "Player " + id.DeviceId});
                }
            }
            // The request's transaction id and token are copied onto the answer so it can be
            // matched to its request.
            response.Trx = req.Trx;
            response.Token = req.Token;
            return Observable.Return(Converter.ToResponse(response));
        }

        public void Dispose()
        {
            if (_server != null)
            {
                _server.OnReceiveEvent -= OnEvent;
            }
        }

        private void OnEvent(PClientResponse response)
        {
            OnReceiveResponse?.Invoke(Converter.ToResponse(response));
        }
    }
}
