/*
 * Base for message transports: a subclass implements connect, update, send and reconnect, and
 * reports back through the protected On* helpers, which forward to the three callbacks given to
 * Init. Before Init, and after Dispose clears the callbacks, those helpers do nothing because of
 * the null-conditional invoke.
 */
using System;
using log4net;
using org.ElvoMex.Tools.Internal;

namespace org.ElvoMex.Internal.Transports
{
    // A connection that carries whole messages; the owner (ClientRequester) gets connect, disconnect and each message.
    public abstract class ATcpTransport : IDisposable
    {
        /// <summary>
        /// Every transport subclass logs through the same log4net logger named "Internal".
        /// </summary>
        protected readonly ILog Log = LogManager.GetLogger("Internal");
        protected TcpConfig Config { get; private set; }

        private Action _connect;
        private Action _disconnect;
        private Action<ArraySegment<byte>> _receive;

        public virtual void Init(TcpConfig config, Action connect, Action disconnect, Action<ArraySegment<byte>> receive)
        {
            Config = config;
            _connect = connect;
            _disconnect = disconnect;
            _receive = receive;
        }

        public abstract void Connect();
        public abstract void Update(float time);
        public abstract void Disconnect();
        public abstract void Send(ArraySegment<byte> data);
        public abstract bool IsConnected();
        public abstract void Reconnect();

        public virtual void Dispose()
        {
            _connect = null;
            _disconnect = null;
            _receive = null;
        }

        protected void OnConnected() => _connect?.Invoke();

        protected void OnDisconnected() => _disconnect?.Invoke();

        protected void OnReceive(ArraySegment<byte> data) => _receive?.Invoke(data);
    }
}
