/*
 * A request/response client over a pluggable transport. Init builds the transport and hooks its
 * connect, disconnect and receive callbacks. ObservableSend registers the subscriber under the
 * request's trx in _pending and sends the bytes. OnTransportReceive parses each message and either
 * completes that subscriber or passes the message on as a push. Update must run every frame: it
 * steps the transport, fails requests older than RequestTimeoutMs and sends the keep-alive.
 * _pending and _expired are touched only under the lock on _pending, while observers are called
 * outside it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Google.Protobuf;
using log4net;
using org.ElvoMex.Internal.Transports;
using SolreTec.Common;
using SolreTec.Common.Internal.Client;
using UniRx;
using UnityEngine;
using ZalmeNo.Internal.Proto.Cylarel;

namespace org.ElvoMex.Tools.Internal
{
    public interface IGameTcpClient<TReq, TRes> : IDisposable
    {
        Action<TRes> OnReceiveResponse { get; set; }
        bool IsFirstRequestAfterConnect { get; set; }
        TcpStats TcpStats { get; }
        string TcpIp { get; }
        void Init(TcpConfig config, ILog log);
        void Update(float dt);
        bool IsConnected();
        void Reconnect();
        IObservable<TRes> Send(TReq request);
    }

    // Protobuf requests over a transport, each answered by the response with the same trx; a request unanswered in
    // time fails with a timeout and its late answer comes as an expired push; answers without a waiting request are
    // pushes (OnReceive). Messages from the configured size are gzip-compressed (a protobuf message never starts
    // with the gzip magic 0x1f 0x8b, so both sides tell them apart). A keep-alive ping goes out every few seconds.
    public abstract class ClientRequester<TReq, TRes> : IDisposable
        where TReq : IMessage<TReq>
        where TRes : IMessage<TRes>, new()
    {
        private const float PingIntervalSec = 5f;
        /// <summary>
        /// Only the last 256 expired trx keys are remembered. An answer later than that arrives as
        /// a plain push without expired status.
        /// </summary>
        private const int ExpiredKept = 256;

        private readonly MessageParser<TRes> _parser = new MessageParser<TRes>(() => new TRes());
        private readonly Dictionary<string, (IObserver<TRes> observer, Stopwatch time)> _pending = new();
        private readonly Queue<string> _expired = new Queue<string>();
        private ATcpTransport _transport;
        private TcpConfig _config;
        private ILog _log = LogManager.GetLogger("Internal");
        private float _pingTimer;

        protected Action<TRes> OnReceive { get; set; }
        protected abstract ByteString GetTrx(TReq request);
        protected abstract ByteString GetTrx(TRes response);
        protected abstract void SetExpiredStatus(TRes response);
        protected abstract TReq PingRequest { get; }

        /// <summary>
        /// The limit is checked only in Update, so a request fails at the first update after 10 s
        /// rather than at exactly 10 s.
        /// </summary>
        protected virtual double RequestTimeoutMs => 10000;

        public bool IsFirstRequestAfterConnect { get; set; } = true;
        public TcpStats TcpStats { get; } = new TcpStats();
        public string TcpIp => _config?.Host;

        // The build's transport (Cfg.GameCfg.Transport); WebGL can only open WebSockets.
        protected virtual ATcpTransport CreateTransport() =>
            Application.platform == RuntimePlatform.WebGLPlayer || Cfg.GameCfg.Transport == "websocket" ? new WebsocketTransport()
            : Cfg.GameCfg.Transport == "telepathy" ? new TelepathyTransport() : new NativeTcpTransport();

        /// <summary>
        /// Calling Init again disposes the old transport but keeps _pending, so earlier requests
        /// still time out in Update. A null log keeps the current one.
        /// </summary>
        public void Init(TcpConfig config, ILog log)
        {
            _transport?.Dispose();
            _config = config;
            _log = log ?? _log;
            _transport = CreateTransport();
            _transport.Init(config, OnTransportConnected, OnTransportDisconnected, OnTransportReceive);
        }

        public void Update(float dt)
        {
            _transport?.Update(dt);
            List<IObserver<TRes>> timedOut;
            lock (_pending)
            {
                // Timed-out keys move to _expired so their late answers are recognised. The
                // observers are collected first because Expire removes their entries.
                var keys = _pending.Where(p => p.Value.time.Elapsed.TotalMilliseconds > RequestTimeoutMs).Select(p => p.Key).ToList();
                timedOut = keys.Select(k => _pending[k].observer).ToList();
                keys.ForEach(Expire);
                TcpStats.Timeouts += keys.Count;
            }
            // OnError runs outside the lock, so observer code never runs while the lock is held.
            timedOut.ForEach(o => o.OnError(new TimeoutException("Request timeout")));

            // The timer keeps growing while disconnected, so the first update after reconnecting
            // sends a ping at once.
            _pingTimer += dt;
            if (_pingTimer >= PingIntervalSec && IsConnected())
            {
                _pingTimer = 0;
                SendPing();
            }
        }

        public bool IsConnected() => _transport?.IsConnected() ?? false;

        public void Reconnect() => _transport?.Reconnect();

        protected IObservable<TRes> ObservableSend(TReq request)
        {
            // Observable.Create is cold: nothing is sent until someone subscribes, and each
            // subscription sends the request again.
            return Observable.Create<TRes>(observer =>
            {
                // When disconnected, the error is raised during Subscribe and nothing is
                // registered.
                if (!IsConnected())
                {
                    observer.OnError(new ConnectionException(PResult.Failed));
                    return Disposable.Empty;
                }

                // Registration comes before Send, so an answer that arrives at once still finds
                // its entry.
                var key = GetTrx(request).ToBase64();
                lock (_pending)
                {
                    _pending[key] = (observer, Stopwatch.StartNew());
                }

                var bytes = request.ToByteArray();
                // The size check uses the raw size, while the stats record the bytes actually
                // sent. Example: with CompressionFromSize 1000, a 999-byte request goes
                // uncompressed.
                if (_config.Compression && bytes.Length >= _config.CompressionFromSize)
                {
                    bytes = Compress(bytes);
                }
                TcpStats.RequestSizeHandler.Add(bytes.Length);
                TcpStats.SentTraffic.Add(bytes.Length);
                if (_config.DebugMode)
                {
                    _log.Debug($"Send {request}");
                }
                _transport.Send(bytes);

                // Unsubscribing before the answer expires the key, so the answer later comes in as
                // an expired push. Once an answer has removed the entry, this does nothing.
                return Disposable.Create(() =>
                {
                    lock (_pending)
                    {
                        if (_pending.ContainsKey(key))
                        {
                            Expire(key);
                        }
                    }
                });
            });
        }

        public void Dispose()
        {
            _transport?.Dispose();
            _transport = null;
            lock (_pending)
            {
                // Waiting observers are dropped without OnError or OnCompleted.
                _pending.Clear();
            }
        }

        /// <summary>
        /// Callers hold the lock on _pending. Example: the 257th expired key pushes out the oldest.
        /// </summary>
        private void Expire(string key)
        {
            _pending.Remove(key);
            _expired.Enqueue(key);
            if (_expired.Count > ExpiredKept)
            {
                _expired.Dequeue();
            }
        }

        private void SendPing()
        {
            try
            {
                var time = Stopwatch.StartNew();
                // Goes through ObservableSend, so a ping times out and expires like any request.
                // Its error handler ignores failures, and the stopwatch covers the whole round
                // trip.
                ObservableSend(PingRequest).Subscribe(_ => TcpStats.PingComplete.Add((int)time.ElapsedMilliseconds), _ => { });
            }
            catch (Exception e)
            {
                _log.Debug("Ping is not sent: " + e.Message);
            }
        }

        private void OnTransportConnected()
        {
            // Reset on every connect, including reconnects.
            IsFirstRequestAfterConnect = true;
            TcpStats.TransportConnected++;
            _log.Info($"Connected to {TcpIp}:{_config?.Port}");
        }

        private void OnTransportDisconnected()
        {
            TcpStats.TransportDisconnected++;
            _log.Warn($"Disconnected from {TcpIp}:{_config?.Port}");
        }

        private void OnTransportReceive(ArraySegment<byte> data)
        {
            TcpStats.ReceivedTraffic.Add(data.Count);
            TRes response;
            try
            {
                // The gzip magic decides whether to inflate. A parse failure is logged and the
                // message dropped.
                response = _parser.ParseFrom(IsCompressed(data) ? Decompress(data) : data.ToArray());
            }
            catch (Exception e)
            {
                _log.Error("Bad message: " + e.Message);
                return;
            }

            var trx = GetTrx(response);
            // A null or empty trx marks a push that no request can match.
            var key = trx == null || trx.IsEmpty ? null : trx.ToBase64();
            (IObserver<TRes> observer, Stopwatch time) pending = default;
            var expired = false;
            lock (_pending)
            {
                if (key != null && _pending.Remove(key, out pending))
                {
                    // Every matched answer feeds PingResponse, not only pings.
                    TcpStats.PingResponse.Add((int)pending.time.ElapsedMilliseconds);
                }
                else if (key != null && _expired.Contains(key))
                {
                    expired = true;
                    TcpStats.Expired++;
                }
            }

            if (pending.observer != null)
            {
                TcpStats.ResponseSizeHandler.Add(data.Count);
                pending.observer.OnNext(response);
                pending.observer.OnCompleted();
                return;
            }

            TcpStats.ResponseSizeNoTrxHandler.Add(data.Count);
            // SetExpiredStatus changes the response before OnReceive sees it.
            if (expired)
            {
                SetExpiredStatus(response);
            }
            OnReceive?.Invoke(response);
        }

        /// <summary>
        /// Needs at least three bytes, with the two magic bytes at the start.
        /// </summary>
        public static bool IsCompressed(ArraySegment<byte> data) => data.Count > 2 && data[0] == 0x1f && data[1] == 0x8b;

        public static byte[] Compress(byte[] data)
        {
            using var output = new MemoryStream();
            // The inner using closes the gzip stream, which writes its trailer before
            // output.ToArray reads the bytes.
            using (var gzip = new GZipStream(output, CompressionLevel.Fastest))
            {
                gzip.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        public static byte[] Decompress(ArraySegment<byte> data)
        {
            // Reads straight from the segment's array at its offset and count, without copying it
            // first.
            using var input = new GZipStream(new MemoryStream(data.Array, data.Offset, data.Count), CompressionMode.Decompress);
            using var output = new MemoryStream();
            input.CopyTo(output);
            return output.ToArray();
        }
    }
}
