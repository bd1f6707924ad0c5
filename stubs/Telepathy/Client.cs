// Stand-in for the rest of the Telepathy TCP library (only EventType and Log are in the project): the client.
// Messages are framed by a 4-byte big-endian length, as in Telepathy; connect, data and disconnect events are
// queued by the network thread and raised by Tick on the caller's thread.
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;

namespace Telepathy
{
    public class Client
    {
        public Action OnConnected;
        public Action<ArraySegment<byte>> OnData;
        public Action OnDisconnected;

        public readonly int MaxMessageSize;

        private readonly ConcurrentQueue<(int type, byte[] data)> _events = new ConcurrentQueue<(int, byte[])>();
        private readonly object _sendLock = new object();
        private TcpClient _client;

        public bool Connected => _client?.Client != null && _client.Connected;
        public bool Connecting { get; private set; }

        public Client(int maxMessageSize)
        {
            MaxMessageSize = maxMessageSize;
        }

        public void Connect(string ip, int port)
        {
            if (Connecting || Connected)
            {
                return;
            }
            var client = new TcpClient {NoDelay = true};
            _client = client;
            Connecting = true;
            new Thread(() => Receive(client, ip, port)) {IsBackground = true, Name = "Telepathy-Client"}.Start();
        }

        public bool Send(ArraySegment<byte> message)
        {
            if (!Connected || message.Count > MaxMessageSize)
            {
                return false;
            }
            var frame = new byte[4 + message.Count];
            frame[0] = (byte)(message.Count >> 24);
            frame[1] = (byte)(message.Count >> 16);
            frame[2] = (byte)(message.Count >> 8);
            frame[3] = (byte)message.Count;
            Buffer.BlockCopy(message.Array, message.Offset, frame, 4, message.Count);
            try
            {
                // The frame is written on the calling thread, so Send can block until the socket
                // accepts it. Telepathy instead hands messages to its send thread through a queue
                // and returns at once.
                lock (_sendLock)
                {
                    _client.GetStream().Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int Tick(int processLimit)
        {
            var processed = 0;
            while (processed < processLimit && _events.TryDequeue(out var e))
            {
                processed++;
                switch (e.type)
                {
                    case 0: OnConnected?.Invoke(); break;
                    case 1: OnData?.Invoke(new ArraySegment<byte>(e.data)); break;
                    default: OnDisconnected?.Invoke(); break;
                }
            }
            return processed;
        }

        public void Disconnect()
        {
            _client?.Close();
            _client = null;
            Connecting = false;
        }

        private void Receive(TcpClient client, string ip, int port)
        {
            try
            {
                client.Connect(ip, port);
                Connecting = false;
                _events.Enqueue((0, null));
                var stream = client.GetStream();
                var header = new byte[4];
                while (true)
                {
                    stream.ReadExactly(header, 0, 4);
                    var size = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                    if (size <= 0 || size > MaxMessageSize)
                    {
                        break;
                    }
                    var data = new byte[size];
                    stream.ReadExactly(data, 0, size);
                    _events.Enqueue((1, data));
                }
            }
            catch (Exception)
            {
            }
            Connecting = false;
            client.Close();
            _events.Enqueue((2, null));
        }
    }
}
