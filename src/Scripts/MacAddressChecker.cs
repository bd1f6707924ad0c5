/*
 * Collects MAC addresses of physical network adapters and saves them to a file. On the next start
 * the saved set is compared with the current one to tell whether the machine's adapters still
 * match. When no adapters are found, a random per-instance session id stands in for the MAC list.
 * The public wrapper delegates to a fixed PC module. Init must run first, because CheckAdapters
 * and GetMacAddresses only read the state it builds.
 */
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Internal;
using org.ElvoMex.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using UnityEngine;

namespace SolreTec.Common.Internal.Client
{
    public class MacAddressChecker
    {
        /// <summary>
        /// Always the PC module; the empty variant is not selected here.
        /// </summary>
        private readonly IMacAddressCheckerModule _module = new MacAddressCheckerPc();

        public void Init()
        {
            _module.Init();
        }
        
        public bool CheckAdapters()
        {
            return _module.CheckAdapters();
        }
        
        public List<ByteString> GetMacAddresses()
        {
            return _module.GetMacAddresses();
        }

        public void Save()
        {
            _module.Save();
        }
    }

    /// <summary>
    /// Reports a match and returns null addresses, so the caller's InsertMacAddresses adds nothing.
    /// </summary>
    public class MacAddressCheckerEmpty : IMacAddressCheckerModule
    {
        public void Init()
        {
        }

        public bool CheckAdapters()
        {
            return true;
        }

        public List<ByteString> GetMacAddresses()
        {
            return null;
        }

        public void Save()
        {
	        
        }
    }

    public class MacAddressCheckerPc : IMacAddressCheckerModule
    {
        /// <summary>
        /// Matched as case-sensitive substrings of Name or Description, which is why both
        /// capitalisations are listed.
        /// </summary>
        private readonly List<string> _excludeKeys = new List<string>
        {
            "virtual",
            "Virtual",
            "Wireless",
            "wireless",
            "Mobile",
            "mobile",
        };

        [Serializable]
        public class NetworkAdapter
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public NetworkInterfaceType Type { get; set; }
            public OperationalStatus OperationalStatus { get; set; }
            public string Mac { get; set; }
            public byte[] MacBytes { get; set; }

            public NetworkAdapter()
            {
            }

            public NetworkAdapter(NetworkInterface adapter)
            {
                Id = adapter.Id;
                Name = adapter.Name;
                Description = adapter.Description;
                Type = adapter.NetworkInterfaceType;
                OperationalStatus = adapter.OperationalStatus;
                var physAddress = adapter.GetPhysicalAddress();
                MacBytes = physAddress.GetAddressBytes();
                // Saved and current adapters are compared through this string, not through
                // MacBytes.
                Mac = KeyGenUtils.ToKeyString(ByteString.CopyFrom(MacBytes));
            }

            public override string ToString()
            {
                return
                    $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(Description)}: {Description}, {nameof(Type)}: {Type}, {nameof(Mac)}: {Mac}, Status=" +
                    OperationalStatus.ToString();
            }
        }

        const string MacFileName = "mac.device_id";

        private List<NetworkAdapter> _adaptersCurrent = new List<NetworkAdapter>();

        private string _macPath;
        /// <summary>
        /// Random GUID bytes created once per instance. Save writes only the adapter list, so the
        /// session id is not kept.
        /// </summary>
        private ByteString _session;

        private bool _macsCorrect;

        public void Init()
        {
            // Path and session are set only when absent, so calling Init again keeps both.
            if (String.IsNullOrEmpty(_macPath)) _macPath = DataSaver.CombineEndPoint(Cfg.PathInfoFolder, MacFileName);

            if (_session == null || _session.Length == 0)
                _session = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());

            Log.Info($"Load MAC collection from {_macPath}");
            _adaptersCurrent = GetAdapters();

            if (DataSaver.IsExists(_macPath))
            {
                var adaptersLoaded = DataSaver.Load<List<NetworkAdapter>>(_macPath, false) ?? new List<NetworkAdapter>();

                // Any shared MAC counts as a match, and so does an empty saved list. Example:
                // saved {A,B} and current {B,C} is correct; saved {A,B} and current {C} is not. A
                // missing file is also correct.
                _macsCorrect = _adaptersCurrent.Any(current => adaptersLoaded.Any(old => old.Mac == current.Mac)) ||
                               adaptersLoaded.Count == 0;

                Log.Info($"adapters load:\n" + string.Join("\n", adaptersLoaded));
            }
            else
            {
                _macsCorrect = true;
            }

            // Если мак адреса не собрались, добавляем в вайтлист всех интерфейсов сессию
            if (_adaptersCurrent.Count == 0)
            {
                Log.Info($"Mac current Adapters = 0, use session = {KeyGenUtils.ToKeyString(_session)}");
                _macsCorrect = true;
            }
            // The file is overwritten with the current adapters, so the next start compares
            // against this run.
            Save();

            Log.Info($"MACs correct = {_macsCorrect}\n" + $"current =\n" + string.Join("\n", _adaptersCurrent));
        }

        public bool CheckAdapters()
        {
            return _macsCorrect;
        }

        public List<ByteString> GetMacAddresses()
        {
            // With no adapters, only the session id is sent, matching the Init rule that marks
            // this case as correct.
            if (_adaptersCurrent.Count == 0)
            {
                var macs1 = new List<ByteString>();
                macs1.Add(_session);
                return macs1;
            }

            var macs = _adaptersCurrent.Select(a => ByteString.CopyFrom(a.MacBytes)).ToList();
            return macs;
        }

        public void Save()
        {
            DataSaver.Save(_adaptersCurrent, _macPath, false);
            Log.Info($"Saving network adapters:\n" + string.Join("\n", _adaptersCurrent));
        }

        private List<NetworkAdapter> GetAdapters()
        {
            // The command-line flag yields an empty list, which leads to the session-id path.
            if (CommandLineArgs.GetFlagBool("disable_mac_collect"))
                return new List<NetworkAdapter>();
            return FilterNetworkInterfaces(NetworkInterface.GetAllNetworkInterfaces())
                .Select(s => new NetworkAdapter(s)).ToList();
        }

        private List<NetworkInterface> FilterNetworkInterfaces(NetworkInterface[] adapters)
        {
            // Drops adapters whose name or description contains an excluded key, and those with an
            // empty physical address.
            return adapters.Where(a => !_excludeKeys.Any(ex => a.Description.Contains(ex) || a.Name.Contains(ex))
                                       && a.GetPhysicalAddress().GetAddressBytes().Length != 0).ToList();
        }

        private void PrintAllMacAddresses()
        {
            // Logs every adapter first, then the filtered subset, so the two can be compared in
            // the log.
            var ifaceAll = NetworkInterface.GetAllNetworkInterfaces();

            Debug.Log($"*** ALL adapters count = {ifaceAll.Length}");

            ifaceAll.Select(s => new NetworkAdapter(s)).ForEach(Debug.Log);

            var iface = FilterNetworkInterfaces(ifaceAll);

            Debug.Log($"*** FILTERED adapters count = {iface.Count}");

            iface.Select(s => new NetworkAdapter(s)).ForEach(Debug.Log);
        }
    }
}
