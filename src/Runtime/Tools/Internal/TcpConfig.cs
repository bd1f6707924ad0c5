namespace org.ElvoMex.Tools.Internal
{
    // Where and how a game client connects (ClientRequester and the transports read it).
    public class TcpConfig
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public int SendTimeoutMs { get; set; } = 5000;
        public int ReadTimeoutMs { get; set; } = 5000;
        public bool Compression { get; set; }
        public int CompressionFromSize { get; set; } = 1000;
        public bool DebugMode { get; set; }
    }
}
