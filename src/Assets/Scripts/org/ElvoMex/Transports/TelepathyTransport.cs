/*
 * Adapts the Telepathy TCP client to ATcpTransport. Init wires the client's connect, data and
 * disconnect events to the base callbacks and connects right away. Update must be called
 * regularly, because Telepathy delivers its queued events only during Tick.
 */
using System;
using UnityEngine;
using Telepathy;

namespace org.ElvoMex.Internal.Transports
{
    public class TelepathyTransport : ATcpTransport
    {
        private Client _telepathyClient;
        private float _transportUpdateTimer = 0;
        public override void Init(Tools.Internal.TcpConfig config, Action connect, Action disconnect, Action<ArraySegment<byte>> receive)
        {
            base.Init(config, connect, disconnect, receive);
            // The constructor argument is the client's maximum message size, 8192 bytes.
            _telepathyClient = new Client(8192) { OnConnected = OnConnected, OnData = OnReceiveTelepathy, OnDisconnected = OnDisconnected };
            Connect();
        }
        public override void Connect()
        {
            Log.Info($"Connecting");
            _telepathyClient.Connect(Config.Host, Config.Port);
        }
        public override void Update(float time)
        {
            // Processes at most 100 queued events per call. The rest wait for the next Update.
            _telepathyClient?.Tick(100);
        }
        public override void Disconnect()
        {
            Log.Info($"Disconnecting");
            _telepathyClient.Disconnect();
        }
        public override void Send(ArraySegment<byte> data)
        {
            _telepathyClient.Send(data);
        }
        public override bool IsConnected()
        {
            return _telepathyClient?.Connected ?? false;
        }
        public override void Reconnect()
        {
            Disconnect();
            Connect();
        }
        public override void Dispose()
        {
            Log.Error($"DISPOSE");
            base.Dispose();
            DisposeTransport();
        }
        private void DisposeTransport()
        {
            if (_telepathyClient != null)
            {
                Log.Error($"Dispose transport (+disconnect)");
                // Handlers are cleared first, so the final Disconnect raises no callbacks into
                // this object.
                _telepathyClient.OnConnected = null;
                _telepathyClient.OnData = null;
                _telepathyClient.OnDisconnected = null;
                _telepathyClient.Disconnect();
            }
            _telepathyClient = null;
        }
        private void OnReceiveTelepathy(ArraySegment<byte> data)
        {
            // Telepathy's segment is valid only during the callback, so its bytes are copied
            // before being passed on.
            OnReceive(data.ToArray());
        }
    }
}
