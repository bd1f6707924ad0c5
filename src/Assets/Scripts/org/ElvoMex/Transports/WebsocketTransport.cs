/*
 * Sends and receives framed binary messages over a WebSocket connection component on its own
 * persistent GameObject. The component's state changes are mapped to the base connect and
 * disconnect callbacks. Outgoing payloads get a 4-byte length header, and incoming messages have
 * their first 4 bytes stripped before delivery. WebHelper builds fixed WebSocket and API URLs by
 * string concatenation.
 */
using System;
using MikeSchweitzer.WebSocket;
using UnityEngine;

namespace org.ElvoMex.Internal.Transports
{
    public class WebsocketTransport : ATcpTransport
    {
        private WebSocketConnection _webSocketClient;
        public WebsocketTransport()
        {
            // Creating a GameObject needs Unity's main thread, so the transport must be
            // constructed there. DontDestroyOnLoad keeps the connection across scene loads.
            var go = new GameObject("WebSocketConnection");
            _webSocketClient = go.AddComponent<WebSocketConnection>();
            UnityEngine.Object.DontDestroyOnLoad(go);
            _webSocketClient.StateChanged += OnStateChanged;
            _webSocketClient.MessageReceived += OnMessageReceived;
            _webSocketClient.ErrorMessageReceived += OnErrorMessageReceived;
        }
        public override void Init(Tools.Internal.TcpConfig config, Action connect, Action disconnect, Action<ArraySegment<byte>> receive)
        {
            base.Init(config, connect, disconnect, receive);
            // On a repeat Init, an open connection is restarted so it uses the new config.
            // Otherwise only an invalid or disconnected component starts connecting, and one
            // already mid-connect is left alone.
            if (IsConnected())
                Reconnect();
            else if (_webSocketClient.State == WebSocketState.Invalid || _webSocketClient.State == WebSocketState.Disconnected)
                Connect();
        }
        public override void Connect()
        {
            if (_webSocketClient != null)
            {
                _webSocketClient.Connect($"ws://{Config.Host}:{Config.Port}/ws");
            }
        }
        public override void Disconnect()
        {
            _webSocketClient?.Disconnect();
        }

        public override void Send(ArraySegment<byte> data)
        {
            if (data.Array == null)
            {
                // Only a null array is rejected. An empty payload is sent as a header-only
                // message.
                throw new ArgumentNullException(nameof(data));
            }
            // BitConverter uses host byte order, so on little-endian platforms the header matches
            // the native transport's low-byte-first framing.
            byte[] header = BitConverter.GetBytes(data.Count);
            byte[] arrayFinal = new byte[4 + data.Count];
            Buffer.BlockCopy(header, 0, arrayFinal, 0, 4);
            Buffer.BlockCopy(data.Array, data.Offset, arrayFinal, 4, data.Count);
            _webSocketClient.AddOutgoingMessage(arrayFinal);
        }
        public override bool IsConnected()
        {
            return _webSocketClient?.State == WebSocketState.Connected;
        }

        public override void Reconnect()
        {
            Disconnect();
            Connect();
        }
        public override void Update(float time)
        {
        }
        private void OnErrorMessageReceived(WebSocketConnection connection, string errorMessage)
        {
            Log.Error($"WebSocket error: {errorMessage}");
        }
        private void OnStateChanged(WebSocketConnection connection, WebSocketState oldState, WebSocketState newState)
        {
            Log.Info($"WebSocket state: {oldState} -> {newState}");
            switch (newState)
            {
                case WebSocketState.Connected:
                    OnConnected();
                    break;
                case WebSocketState.Disconnected:
                    OnDisconnected();
                    break;
            }
        }
        private void OnMessageReceived(WebSocketConnection connection, WebSocketMessage message)
        {
            byte[] fullBytes = message.Bytes;
            // Messages of 4 bytes or fewer are dropped. Everything after the first 4 bytes is
            // taken as the payload, without reading the length value.
            if (fullBytes != null && fullBytes.Length > 4)
            {
                OnReceive(new ArraySegment<byte>(message.Bytes, 4, message.Bytes.Length - 4));
            }
        }
        public override void Dispose()
        {
            base.Dispose();
            if (_webSocketClient != null)
            {
                // Handlers are removed before Disconnect, so its state change does not call
                // OnDisconnected.
                _webSocketClient.StateChanged -= OnStateChanged;
                _webSocketClient.MessageReceived -= OnMessageReceived;
                _webSocketClient.ErrorMessageReceived -= OnErrorMessageReceived;
                _webSocketClient.Disconnect();
            }
            _webSocketClient = null;
        }
    }
    public static class WebHelper
    {
        /// <summary>
        /// Получить URL для WebSocket подключения
        /// </summary>
        /// <param name="path">Путь WebSocket эндпоинта (например, "/ws")</param>
        /// <returns>Полный WebSocket URL</returns>
        public static string GetWebSocketUrl(string path = "/ws")
        {
            // Plain concatenation, so path must start with a slash, as the default does.
            return "ws://localhost:8080"+path;
        }
        /// <summary>
        /// Построить полный URL для API запроса
        /// </summary>
        public static string BuildApiUrl(string endpoint, bool useRelative = true)
        {
            string baseUrl = GetBaseUrl();
            // The endpoint is appended verbatim after GetBaseUrl, so it needs a leading slash.
            return baseUrl + endpoint;
        }
        public static string GetBaseUrl()
        {
            return "https://app.example";
        }
    }
}
