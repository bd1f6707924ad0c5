/*
 * Reads the machine's network adapter MAC addresses as byte strings, checks the adapters for a yes
 * or no result, and saves state.
 */
using System.Collections.Generic;
using Google.Protobuf;

namespace SolreTec.Common.Internal.Client
{
    public interface IMacAddressCheckerModule
    {
        void Init();
        bool CheckAdapters();
        List<ByteString> GetMacAddresses();
        void Save();
    }
}
