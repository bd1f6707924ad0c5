using System;

namespace org.ElvoMex.Tools.Internal
{
    // A request that the server answered with an error status.
    public class GameTcpException<T> : Exception
    {
        public T Status { get; }

        public GameTcpException(T status, string description) : base($"{status}: {description}")
        {
            Status = status;
        }
    }
}
