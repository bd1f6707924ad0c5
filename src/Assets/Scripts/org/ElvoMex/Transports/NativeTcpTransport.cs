/*
 * Client TCP transport that frames each message with a 4-byte length prefix, low byte first. It
 * connects on the thread pool and reads on a dedicated background thread. Update drives reconnects
 * with jittered backoff, notices a dead reader thread and polls socket health every 30 seconds.
 * Received bytes go into a CircularBuffer, from which ProcessMessages cuts whole frames for
 * OnReceive. _userDisconnected separates a deliberate disconnect, which stops all retrying, from a
 * lost connection, which Update retries. _clientLock guards the client and stream, and _sendLock
 * serializes senders.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace org.ElvoMex.Internal.Transports
{
    public class NativeTcpTransport : ATcpTransport
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private Thread _readerThread;
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// These flags are volatile because the reader thread and the thread-pool worker read them
        /// while the caller's thread changes them.
        /// </summary>
        private volatile bool _disposed = false;
        private volatile bool _userDisconnected = false;
        private volatile bool _shouldBeConnected = false;

        private readonly object _clientLock = new object();
        private readonly object _sendLock = new object();

        /// <summary>
        /// Indexes RECONNECT_BASE_DELAYS. It is reset to 0 on success or on an explicit Connect.
        /// </summary>
        private int _reconnectAttempts = 0;
        /// <summary>
        /// Stays true while a ConnectWorker is queued or running, so no second attempt starts
        /// meanwhile.
        /// </summary>
        private volatile bool _isReconnecting = false;
        private DateTime _lastReconnectAttempt = DateTime.MinValue;
        private readonly Random _jitterRandom = new Random();

        /// <summary>
        /// Backoff delays in ms per attempt. Attempts past the end reuse the last value, 1000.
        /// </summary>
        private static readonly int[] RECONNECT_BASE_DELAYS = { 50, 100, 200, 500, 1000 };

        private const int CONNECTION_TIMEOUT_MS = 5000;
        private const int THREAD_JOIN_TIMEOUT_MS = 2000;
        private const int READER_SLEEP_MS = 0;
        private const int KEEPALIVE_INTERVAL_MS = 30000;
        /// <summary>
        /// Socket.Poll takes microseconds, so each reader pass waits at most 0.1 ms for data.
        /// </summary>
        private const int POLL_TIMEOUT_MICROSECONDS = 100;
        /// <summary>
        /// The largest payload, excluding the 4-byte header, that Send writes or ProcessMessages
        /// accepts.
        /// </summary>
        private const int MAX_MESSAGE_SIZE = 8192;

        /// <summary>
        /// Starts at 16384 bytes and grows on demand. It holds received bytes until a whole frame
        /// is present.
        /// </summary>
        private readonly CircularBuffer _messageBuffer = new CircularBuffer(16384);
        private readonly byte[] _readBuffer = new byte[8192];
        /// <summary>
        /// 8196 is MAX_MESSAGE_SIZE plus the 4-byte header, so every payload Send accepts fits
        /// without growing.
        /// </summary>
        private byte[] _sendBuffer = new byte[8196];
        private DateTime _lastKeepaliveCheck = DateTime.Now;

        public override void Init(Tools.Internal.TcpConfig config, Action connect, Action disconnect, Action<ArraySegment<byte>> receive)
        {
            // The base Init must store Config before TryConnect, because ConnectWorker reads host,
            // port and timeouts from it.
            base.Init(config, connect, disconnect, receive);
            _cancellationTokenSource = new CancellationTokenSource();
            _userDisconnected = false;
            _shouldBeConnected = true;
            TryConnect();
        }

        public override void Connect()
        {
            // Re-enables automatic reconnecting after a Disconnect and restarts backoff at the
            // shortest delay.
            _userDisconnected = false;
            _shouldBeConnected = true;
            _reconnectAttempts = 0;
            TryConnect();
        }

        public override void Update(float time)
        {
            if (_disposed || _userDisconnected) return;

            var now = DateTime.Now;

            // Retries only while the connection is wanted and no attempt is in flight.
            // CheckAndTriggerReconnect applies the backoff delay.
            if (_shouldBeConnected && !IsConnected() && !_isReconnecting)
            {
                CheckAndTriggerReconnect();
            }

            // A reader thread that exited while the connection is wanted means the link died.
            // HandleConnectionLost nulls _readerThread, so this fires once per loss.
            if (_shouldBeConnected && _readerThread != null && !_readerThread.IsAlive && !_isReconnecting)
            {
                HandleConnectionLost();
            }

            if (IsConnected())
            {
                // At most every 30 seconds, the socket is polled. An unhealthy one is closed and
                // reported.
                if ((now - _lastKeepaliveCheck).TotalMilliseconds > KEEPALIVE_INTERVAL_MS)
                {
                    _lastKeepaliveCheck = now;
                    if (!IsConnectionHealthy())
                    {
                        HandleConnectionLost();
                    }
                }
            }
        }

        public override void Disconnect()
        {
            // The flags are set before closing, so the reader's finally block and Update don't
            // treat this close as a loss and reconnect.
            _userDisconnected = true;
            _shouldBeConnected = false;
            _cancellationTokenSource?.Cancel();
            CloseConnection();
        }

        public override void Send(ArraySegment<byte> data)
        {
            if (_disposed || _userDisconnected) return;
            // Null, empty and oversized payloads are dropped silently, as are sends while
            // disconnected.
            if (data.Array == null || data.Count == 0) return;
            if (data.Count > MAX_MESSAGE_SIZE) return;

            lock (_sendLock)
            {
                // A 10-byte message goes out as 14 bytes: 0A 00 00 00 followed by the payload.
                int totalLength = data.Count + 4;

                if (_sendBuffer.Length < totalLength)
                {
                    int newSize = Math.Max(totalLength, _sendBuffer.Length * 2);
                    _sendBuffer = new byte[newSize];
                }
                // Holding _clientLock stops CloseConnection from disposing the stream mid-write.
                // _sendLock then _clientLock is the only nested order in this class.
                lock (_clientLock)
                {
                    if (_stream == null || !IsConnected())
                        return;
                    try
                    {
                        int messageLength = data.Count;
                        _sendBuffer[0] = (byte)(messageLength & 0xFF);
                        _sendBuffer[1] = (byte)((messageLength >> 8) & 0xFF);
                        _sendBuffer[2] = (byte)((messageLength >> 16) & 0xFF);
                        _sendBuffer[3] = (byte)((messageLength >> 24) & 0xFF);

                        Buffer.BlockCopy(data.Array, data.Offset, _sendBuffer, 4, messageLength);

                        // One Write carries header and payload together. Any exception is caught,
                        // and a broken link is then found by Update or the reader.
                        _stream.Write(_sendBuffer, 0, 4 + messageLength);
                        _stream.Flush();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public override bool IsConnected()
        {
            if (_disposed || _userDisconnected || _client == null)
                return false;

            try
            {
                // Checks both the TcpClient and the Socket flags. Any exception, such as from a
                // disposed client, counts as disconnected.
                return _client.Connected &&
                       _stream != null &&
                       _client.Client != null &&
                       _client.Client.Connected;
            }
            catch
            {
                return false;
            }
        }

        public override void Reconnect()
        {
            // Disconnect sets _userDisconnected and Connect clears it. The pair closes the link
            // and starts one fresh attempt with backoff reset.
            Disconnect();
            Connect();
        }

        private bool IsConnectionHealthy()
        {
            if (!IsConnected())
                return false;

            try
            {
                var socket = _client?.Client;
                if (socket == null)
                    return false;

                // Zero-timeout polls: a socket counts as healthy when it is writable and reports
                // no error.
                bool writable = socket.Poll(0, SelectMode.SelectWrite);
                bool hasError = socket.Poll(0, SelectMode.SelectError);

                return writable && !hasError;
            }
            catch
            {
                return false;
            }
        }

        private void CheckAndTriggerReconnect()
        {
            var now = DateTime.Now;

            // Example: attempt 2 has a base of 200 ms and jitter of up to ±25% (±50), so the wait
            // is 150 to 250 ms, floored at 10 ms. The wait is measured from the start of the last
            // attempt.
            int attemptIndex = Math.Min(_reconnectAttempts, RECONNECT_BASE_DELAYS.Length - 1);
            int baseDelay = RECONNECT_BASE_DELAYS[attemptIndex];
            int jitter = (int)(baseDelay * 0.25 * (_jitterRandom.NextDouble() * 2 - 1));
            TimeSpan delay = TimeSpan.FromMilliseconds(Math.Max(baseDelay + jitter, 10));

            if ((now - _lastReconnectAttempt) >= delay)
            {
                TryConnect();
            }
        }

        private void HandleConnectionLost()
        {
            // Deliberate closes return here, so this class raises OnDisconnected only for
            // unexpected losses.
            if (_userDisconnected || _disposed)
                return;

            CloseConnection();
            OnDisconnected();
        }

        private void TryConnect()
        {
            if (_disposed || _userDisconnected || !_shouldBeConnected || _isReconnecting)
                return;

            if (IsConnected())
            {
                // Already connected, so only the backoff count is cleared.
                _reconnectAttempts = 0;
                return;
            }
            _lastReconnectAttempt = DateTime.Now;
            // The flag is set before queuing, so the next Update cannot queue a second worker.
            _isReconnecting = true;
            ThreadPool.QueueUserWorkItem((_) => ConnectWorker());
        }

        private void ConnectWorker()
        {
            try
            {
                // Drops any previous client and reader thread before a new client is built.
                CloseConnection();
                _client = new TcpClient
                {
                    NoDelay = true,
                    SendTimeout = Config.SendTimeoutMs,
                    ReceiveTimeout = Config.ReadTimeoutMs
                };
                _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                _client.Client.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);

                IAsyncResult result = _client.BeginConnect(Config.Host, Config.Port, null, null);
                // Waits up to 5 seconds. On timeout the attempt counts toward backoff and the
                // pending client is closed.
                bool success = result.AsyncWaitHandle.WaitOne(CONNECTION_TIMEOUT_MS);
                if (!success)
                {
                    _reconnectAttempts++;
                    CloseConnection();
                    return;
                }

                _client.EndConnect(result);
                lock (_clientLock)
                {
                    // The stream is assigned under the lock, so Send and the reader see either
                    // null or a configured stream.
                    _stream = _client.GetStream();
                    _stream.ReadTimeout = Config.ReadTimeoutMs;
                    _stream.WriteTimeout = Config.SendTimeoutMs;
                }
                // Bytes left from the previous connection would misalign frames, so the buffer is
                // emptied before the new reader starts.
                _messageBuffer.Clear();

                _readerThread = new Thread(ReaderWorker)
                {
                    Name = $"NativeTcp-Reader-{_reconnectAttempts + 1}",
                    IsBackground = true
                };
                _readerThread.Start();
                // Reset on success, so the next loss starts backoff at 50 ms.
                _reconnectAttempts = 0;
                _lastKeepaliveCheck = DateTime.Now;

                OnConnected();
            }
            catch (Exception)
            {
                _reconnectAttempts++;
                CloseConnection();

            }
            finally
            {
                // Cleared on every outcome, so Update can schedule the next attempt.
                _isReconnecting = false;
            }
        }

        private void ReaderWorker()
        {
            try
            {
                // Runs until disconnect, dispose or loss of interest. Exits not caused by a user
                // disconnect or dispose reach HandleConnectionLost through the finally block.
                while (!_disposed && !_userDisconnected && _shouldBeConnected)
                {
                    try
                    {
                        if (!IsConnected())
                            return;

                        NetworkStream stream;
                        lock (_clientLock)
                        {
                            stream = _stream;
                        }

                        if (stream == null)
                            return;

                        var socket = _client?.Client;
                        if (socket == null)
                            return;

                        // A read poll is true when data arrived or the peer closed. Zero Available
                        // bytes or a zero-byte read is taken as closed, and the reader exits.
                        if (socket.Poll(POLL_TIMEOUT_MICROSECONDS, SelectMode.SelectRead))
                        {
                            if (socket.Available > 0)
                            {
                                // One read may hold part of a frame or several frames, so
                                // ProcessMessages reassembles them from the buffer.
                                int bytesRead = stream.Read(_readBuffer, 0, _readBuffer.Length);
                                if (bytesRead > 0)
                                {
                                    _messageBuffer.Write(_readBuffer, 0, bytesRead);
                                    // Runs on the reader thread, so OnReceive callbacks fire off
                                    // the caller's thread.
                                    ProcessMessages();
                                    continue;
                                }
                            }
                            return;
                        }
                        if (!IsConnectionHealthy())
                            return;

                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (System.IO.IOException)
                    {
                        return;
                    }
                    catch (SocketException)
                    {
                        return;
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
            }
            finally
            {
                if (!_disposed && !_userDisconnected && _shouldBeConnected)
                {
                    HandleConnectionLost();
                }
            }
        }

        private void ProcessMessages()
        {
            // The header is peeked, not consumed, so a partial frame stays buffered until the rest
            // arrives. On a little-endian host, header 64 00 00 00 gives length 100, and the frame
            // is taken only once 104 bytes are buffered.
            while (_messageBuffer.AvailableToRead >= 4)
            {
                byte[] lengthBytes = new byte[4];
                _messageBuffer.Peek(lengthBytes, 0, 4);
                int messageLength = BitConverter.ToInt32(lengthBytes, 0);
                // A length outside 0..8192 means the stream is out of sync, so everything buffered
                // is discarded. A zero-length frame is delivered as an empty array.
                if (messageLength < 0 || messageLength > MAX_MESSAGE_SIZE)
                {
                    _messageBuffer.Clear();
                    break;
                }
                int totalMessageSize = 4 + messageLength;
                if (_messageBuffer.AvailableToRead < totalMessageSize)
                    break;

                _messageBuffer.Skip(4);
                // Each payload gets its own array, so the receiver may keep it.
                byte[] messageData = new byte[messageLength];
                _messageBuffer.Read(messageData, 0, messageLength);

                OnReceive(messageData);
            }
        }

        private void CloseConnection()
        {
            // Stream and client are disposed under _clientLock, but the old reader is joined
            // outside it, because the reader takes _clientLock itself. The current-thread check
            // lets the reader's own finally call this without joining itself.
            Thread reader = null;
            lock (_clientLock)
            {
                try
                {
                    _stream?.Close();
                    _stream?.Dispose();
                    _stream = null;

                    _client?.Close();
                    _client?.Dispose();
                    _client = null;

                    reader = _readerThread;
                    _readerThread = null;
                }
                catch (Exception)
                {
                }
            }
            if (reader != null && reader.IsAlive && reader != Thread.CurrentThread)
            {
                // Waits at most 2 seconds for the reader to exit.
                reader.Join(THREAD_JOIN_TIMEOUT_MS);
            }
        }

        public override void Dispose()
        {
            // Only the first call tears down. The flags are set before CloseConnection, so the
            // reader's exit is not reported as a lost connection.
            if (_disposed) return;
            _disposed = true;

            base.Dispose();

            _shouldBeConnected = false;
            _userDisconnected = true;
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            CloseConnection();
        }
    }
    /// <summary>
    /// Byte ring buffer with its own lock that grows instead of overwriting when a write exceeds
    /// free space. _count bytes are stored from _readPos, wrapping at _capacity, and _writePos
    /// equals (_readPos + _count) mod _capacity.
    /// </summary>
    internal class CircularBuffer
    {
        private byte[] _buffer;
        private int _capacity;
        private int _readPos = 0;
        private int _writePos = 0;
        private int _count = 0;
        private readonly object _lock = new object();

        public int AvailableToRead
        {
            get { lock (_lock) return _count; }
        }

        public int AvailableToWrite
        {
            get { lock (_lock) return _capacity - _count; }
        }

        public CircularBuffer(int initialCapacity)
        {
            _capacity = initialCapacity;
            _buffer = new byte[initialCapacity];
        }

        public void Write(byte[] data, int offset, int count)
        {
            if (data == null || count <= 0)
                return;

            lock (_lock)
            {
                // C# lock is re-entrant, so the nested lock inside AvailableToWrite does not block
                // here.
                if (count > AvailableToWrite)
                {
                    ExpandBuffer(count);
                }

                if (_writePos + count <= _capacity)
                {
                    Buffer.BlockCopy(data, offset, _buffer, _writePos, count);
                    _writePos = (_writePos + count) % _capacity;
                }
                else
                {
                    // With capacity 16, _writePos 12 and count 6, 4 bytes go to 12..15 and 2 bytes
                    // to 0..1, leaving _writePos at 2.
                    int firstPart = _capacity - _writePos;
                    Buffer.BlockCopy(data, offset, _buffer, _writePos, firstPart);
                    Buffer.BlockCopy(data, offset + firstPart, _buffer, 0, count - firstPart);
                    _writePos = count - firstPart;
                }

                _count += count;
            }
        }

        public int Read(byte[] data, int offset, int count)
        {
            if (data == null || count <= 0)
                return 0;

            lock (_lock)
            {
                // Copies at most what is stored and returns that count, so a short read is
                // possible.
                int bytesAvailable = Math.Min(count, _count);

                if (_readPos + bytesAvailable <= _capacity)
                {
                    Buffer.BlockCopy(_buffer, _readPos, data, offset, bytesAvailable);
                    _readPos = (_readPos + bytesAvailable) % _capacity;
                }
                else
                {
                    int firstPart = _capacity - _readPos;
                    Buffer.BlockCopy(_buffer, _readPos, data, offset, firstPart);
                    Buffer.BlockCopy(_buffer, 0, data, offset + firstPart, bytesAvailable - firstPart);
                    _readPos = bytesAvailable - firstPart;
                }

                _count -= bytesAvailable;
                return bytesAvailable;
            }
        }

        public void Peek(byte[] data, int offset, int count)
        {
            if (data == null || count <= 0)
                return;

            lock (_lock)
            {
                // Copies like Read but leaves _readPos and _count untouched. When fewer bytes are
                // stored than asked, the rest of data is unchanged.
                int bytesAvailable = Math.Min(count, _count);
                int tempReadPos = _readPos;

                if (tempReadPos + bytesAvailable <= _capacity)
                {
                    Buffer.BlockCopy(_buffer, tempReadPos, data, offset, bytesAvailable);
                }
                else
                {
                    int firstPart = _capacity - tempReadPos;
                    Buffer.BlockCopy(_buffer, tempReadPos, data, offset, firstPart);
                    Buffer.BlockCopy(_buffer, 0, data, offset + firstPart, bytesAvailable - firstPart);
                }
            }
        }

        public void Skip(int count)
        {
            lock (_lock)
            {
                int skipAmount = Math.Min(count, _count);
                // The modulo keeps _readPos inside the array when skipping past its end.
                _readPos = (_readPos + skipAmount) % _capacity;
                _count -= skipAmount;
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _readPos = 0;
                _writePos = 0;
                _count = 0;
            }
        }

        private void ExpandBuffer(int additionalCapacity)
        {
            // Grows to at least double. With capacity 16384, 0 stored bytes and a 20000-byte
            // write, the result is max(32768, 36384) = 36384.
            int newCapacity = Math.Max(_capacity * 2, _capacity + additionalCapacity);
            byte[] newBuffer = new byte[newCapacity];

            if (_count > 0)
            {
                if (_readPos + _count <= _capacity)
                {
                    // Stored bytes are unrolled to the start of the new array, so afterwards
                    // _readPos is 0 and _writePos equals _count.
                    Buffer.BlockCopy(_buffer, _readPos, newBuffer, 0, _count);
                }
                else
                {
                    int firstPart = _capacity - _readPos;
                    Buffer.BlockCopy(_buffer, _readPos, newBuffer, 0, firstPart);
                    Buffer.BlockCopy(_buffer, 0, newBuffer, firstPart, _count - firstPart);
                }
            }

            _buffer = newBuffer;
            _capacity = newCapacity;
            _readPos = 0;
            _writePos = _count;
        }
    }
}
