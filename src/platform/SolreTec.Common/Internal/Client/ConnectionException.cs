using System;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Client
{
    // The server refused the connection (duplicate connection, blocked device ...).
    public class ConnectionException : Exception
    {
        public PResult ResultConnection { get; }

        public ConnectionException(PResult result) : base("Connection problem: " + result)
        {
            ResultConnection = result;
        }
    }
}
