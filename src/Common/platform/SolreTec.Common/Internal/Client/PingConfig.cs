/*
 * Holds the millisecond timeouts, intervals and thresholds and the attempt count that ServerPinger
 * reads; Default builds a new instance on each access.
 */
namespace SolreTec.Common.Internal.Client
{
    public class PingConfig
    {
        public int ConnectionTimeout { get; set; } = 1500;
        public int PingTimeout { get; set; } = 1000;
        public int PingAttempts { get; set; } = 3;
        public int PingInterval { get; set; } = 100;
        
        public int MainServerPingThreshold { get; set; } = 500;
        public int PingDifferentBetweenMainServer { get; set; } = 200;
        
        public static PingConfig Default => new PingConfig();
    }
}
