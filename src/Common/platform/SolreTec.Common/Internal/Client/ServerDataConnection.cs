/*
 * Describes one configured server: a TCP host and port plus an update URL made by putting the host
 * into a format string, with equality based on those three values.
 */
using System;

namespace SolreTec.Common.Internal.Client
{
    [Serializable]
    public class ServerDataConnection
    {
        public string AddressTcp;
        public string AddressUpdate;
        public int PortTcp;
        public long LastPing;
        
        public ServerDataConnection(string address, string addressUpdateFormat = "https://{0}:8080", int tcpPort = 9002) {
            AddressUpdate = string.Format(addressUpdateFormat, address);
            AddressTcp = address;
            PortTcp = tcpPort;
        }

        public override string ToString() {
            return $"Tcp: [{AddressTcp}:{PortTcp}]";
        }

        /// <summary>
        /// Equality ignores LastPing, and GetHashCode mixes the same three fields, so equal
        /// connections hash alike.
        /// </summary>
        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            var d = (ServerDataConnection) obj;
            return AddressTcp.Equals(d.AddressTcp) && AddressUpdate.Equals(d.AddressUpdate) && PortTcp.Equals(d.PortTcp);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = 17;
                hashCode = hashCode * 23 + AddressTcp.GetHashCode();
                hashCode = hashCode * 23 + AddressUpdate.GetHashCode();
                hashCode = hashCode * 23 + PortTcp.GetHashCode();
                return hashCode;
            }
        }
    }
}
