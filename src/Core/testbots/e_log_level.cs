namespace SolreTec.TestBots
{
    /// <summary>
    /// Holds log levels
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Values rise from Info to Critical, so numeric comparison orders them.
        /// </summary>
        Info,
        Warn,
        Error,
        Critical
    }
}
