/*
 * ClientRequester updates these counters and handlers as requests and messages pass, and
 * GetAllStats renders them as text. The round-trip and size handlers keep a running count, total
 * and maximum. The traffic handlers also keep a 30-second window of timestamped sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace org.ElvoMex.Tools.Internal
{
    // Counters of one game client's connection: connects, round trips, message sizes, traffic.
    public class TcpStats
    {
        public class PingHandler
        {
            /// <summary>
            /// The total is a long, so a sum of many large values cannot overflow an int.
            /// </summary>
            private long _total;
            public int Count { get; private set; }
            public int MaxPing { get; private set; }
            /// <summary>
            /// Example: Add(10) then Add(30) gives Count 2, AveragePing 20 and MaxPing 30. With no
            /// samples, both are 0.
            /// </summary>
            public double AveragePing => Count > 0 ? (double)_total / Count : 0;

            public void Add(int ms)
            {
                Count++;
                _total += ms;
                MaxPing = Math.Max(MaxPing, ms);
            }
        }

        public class SizeHandler
        {
            private long _total;
            public int Count { get; private set; }
            public int MaxSize { get; private set; }
            public double AverageSize => Count > 0 ? (double)_total / Count : 0;

            public void Add(int size)
            {
                Count++;
                _total += size;
                MaxSize = Math.Max(MaxSize, size);
            }
        }

        public class TrafficHandler
        {
            private const double WindowSec = 30;
            private readonly Queue<(DateTime time, int bytes)> _window = new Queue<(DateTime, int)>();
            public long TotalBytes { get; private set; }

            public long Bytes
            {
                get
                {
                    lock (_window)
                    {
                        // Old entries are dropped only when Bytes is read, so the queue grows
                        // between reads.
                        while (_window.Count > 0 && (DateTime.Now - _window.Peek().time).TotalSeconds > WindowSec)
                        {
                            _window.Dequeue();
                        }
                        return _window.Sum(w => (long)w.bytes);
                    }
                }
            }

            /// <summary>
            /// Always divides by the full 30 s, even if less time has passed: 60000 bytes in the
            /// window gives 2000 bytes/s.
            /// </summary>
            public double BytesPerSecond => Bytes / WindowSec;

            public void Add(int bytes)
            {
                lock (_window)
                {
                    // Stamps each entry with the local wall clock DateTime.Now, so a clock change
                    // shifts which entries count as recent.
                    _window.Enqueue((DateTime.Now, bytes));
                    TotalBytes += bytes;
                }
            }
        }

        public int TransportConnected;
        public int TransportDisconnected;
        public int Timeouts;
        public int Expired;
        /// <summary>
        /// Fed by every answered request.
        /// </summary>
        public readonly PingHandler PingResponse = new PingHandler();
        /// <summary>
        /// Fed only by keep-alive pings.
        /// </summary>
        public readonly PingHandler PingComplete = new PingHandler();
        public readonly SizeHandler RequestSizeHandler = new SizeHandler();
        public readonly SizeHandler ResponseSizeHandler = new SizeHandler();
        /// <summary>
        /// Counts pushes and expired answers.
        /// </summary>
        public readonly SizeHandler ResponseSizeNoTrxHandler = new SizeHandler();
        public readonly TrafficHandler SentTraffic = new TrafficHandler();
        public readonly TrafficHandler ReceivedTraffic = new TrafficHandler();

        public string GetAllStats()
        {
            return $"Connected: {TransportConnected}, Disconnected: {TransportDisconnected}, Timeouts: {Timeouts}, Expired: {Expired}\n" +
                   $"Ping: {PingResponse.AveragePing:0} (max {PingResponse.MaxPing}), keep-alive: {PingComplete.AveragePing:0}\n" +
                   $"Request: {RequestSizeHandler.AverageSize:0} (max {RequestSizeHandler.MaxSize}), " +
                   $"Response: {ResponseSizeHandler.AverageSize:0} (max {ResponseSizeHandler.MaxSize}), " +
                   $"Push: {ResponseSizeNoTrxHandler.AverageSize:0} (max {ResponseSizeNoTrxHandler.MaxSize})\n" +
                   $"Sent 30s: {SentTraffic.Bytes}, total {SentTraffic.TotalBytes}; Received 30s: {ReceivedTraffic.Bytes}, total {ReceivedTraffic.TotalBytes}";
        }
    }
}
