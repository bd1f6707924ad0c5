// Stand-in for the MikeSchweitzer.WebSocket client (the package is not available here): a WebSocket connection over
// System.Net.WebSockets.ClientWebSocket. As in the package, state changes and messages are raised in Update (main thread).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace MikeSchweitzer.WebSocket
{
    public enum WebSocketState
    {
        Invalid,
        Connecting,
        Connected,
        Disconnecting,
        Disconnected
    }

    public class WebSocketMessage
    {
        public byte[] Bytes { get; }

        public WebSocketMessage(byte[] bytes)
        {
            Bytes = bytes;
        }
    }

    public class WebSocketConnection : MonoBehaviour
    {
        public delegate void StateChangedHandler(WebSocketConnection connection, WebSocketState oldState, WebSocketState newState);
        public delegate void MessageReceivedHandler(WebSocketConnection connection, WebSocketMessage message);
        public delegate void ErrorMessageReceivedHandler(WebSocketConnection connection, string errorMessage);

        public event StateChangedHandler StateChanged;
        public event MessageReceivedHandler MessageReceived;
        public event ErrorMessageReceivedHandler ErrorMessageReceived;

        public WebSocketState State { get; private set; } = WebSocketState.Invalid;

        private readonly ConcurrentQueue<Action> _events = new ConcurrentQueue<Action>();
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        private ClientWebSocket _socket;

        public void Connect(string url)
        {
            Disconnect();
            var socket = new ClientWebSocket();
            _socket = socket;
            SetState(WebSocketState.Connecting);
            Task.Run(async () =>
            {
                try
                {
                    await socket.ConnectAsync(new Uri(url), CancellationToken.None);
                    _events.Enqueue(() => SetState(WebSocketState.Connected));
                    var buffer = new byte[8192];
                    var message = new MemoryStream();
                    while (socket.State == System.Net.WebSockets.WebSocketState.Open)
                    {
                        var result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            break;
                        }
                        message.Write(buffer, 0, result.Count);
                        if (result.EndOfMessage)
                        {
                            var bytes = message.ToArray();
                            message.SetLength(0);
                            _events.Enqueue(() => MessageReceived?.Invoke(this, new WebSocketMessage(bytes)));
                        }
                    }
                }
                catch (Exception e)
                {
                    _events.Enqueue(() => ErrorMessageReceived?.Invoke(this, e.Message));
                }
                _events.Enqueue(() =>
                {
                    if (_socket == socket)
                    {
                        SetState(WebSocketState.Disconnected);
                    }
                });
            });
        }

        public void Disconnect()
        {
            var socket = _socket;
            _socket = null;
            if (socket == null)
            {
                return;
            }
            socket.Abort();
            socket.Dispose();
            SetState(WebSocketState.Disconnected);
        }

        public void AddOutgoingMessage(byte[] bytes)
        {
            var socket = _socket;
            if (socket == null || State != WebSocketState.Connected)
            {
                return;
            }
            Task.Run(async () =>
            {
                await _sendLock.WaitAsync();
                try
                {
                    await socket.SendAsync(bytes, WebSocketMessageType.Binary, true, CancellationToken.None);
                }
                catch (Exception e)
                {
                    _events.Enqueue(() => ErrorMessageReceived?.Invoke(this, e.Message));
                }
                finally
                {
                    _sendLock.Release();
                }
            });
        }

        private void Update()
        {
            while (_events.TryDequeue(out var action))
            {
                action();
            }
        }

        private void OnDestroy()
        {
            Disconnect();
        }

        private void SetState(WebSocketState state)
        {
            var old = State;
            State = state;
            if (old != state)
            {
                StateChanged?.Invoke(this, old, state);
            }
        }
    }
}
