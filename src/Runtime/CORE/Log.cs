/*
 * Forwards each message to one log4net logger named "APP" at the matching level.
 */
using log4net;

namespace org.ElvoMex.Core
{
    public static class Log
    {
        private static readonly ILog Logger = LogManager.GetLogger("APP");

        public static void Debug(object message) => Logger.Debug(message);
        public static void Info(object message) => Logger.Info(message);
        public static void Warn(object message) => Logger.Warn(message);
        public static void Error(object message) => Logger.Error(message);
    }
}
