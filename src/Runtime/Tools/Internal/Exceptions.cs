using System;
using ZalmeNo.Internal.Proto.Cylarel;

namespace org.ElvoMex.Tools.Internal
{
    // The server refused the connection (or it is not there).
    public class ConnectionException : Exception
    {
        public PResult Result { get; }

        public ConnectionException(PResult result) : base("Connection: " + result)
        {
            Result = result;
        }
    }
}
