/*
 * A name lookup that remembers misses. GetName returns null for an unknown device and queues it.
 * GetNotCachedNames turns the queue into one request, and UpdateNameId stores the answer and
 * removes the device from the queue. Entries are keyed by client and device id together.
 */
using System.Collections.Generic;
using System.Linq;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Tools.CacheDeviceNames
{
    // Names of other devices (for the bets list): asked for once by GetName, fetched by DeviceNamesUpdater.
    public class DeviceNamesCache
    {
        public static DeviceNamesCache Instance { get; } = new DeviceNamesCache();

        private readonly Dictionary<(PClient, ulong), DeviceIdName> _names = new();
        private readonly Dictionary<(PClient, ulong), DeviceNameRequest> _notCached = new();

        public string GetName(PClient client, ulong deviceId)
        {
            if (_names.TryGetValue((client, deviceId), out var name))
            {
                return name.DeviceName;
            }

            // TryAdd keeps one queued request per device, however often GetName misses.
            _notCached.TryAdd((client, deviceId), new DeviceNameRequest { Client = client, Id = deviceId });
            return null;
        }

        public PDeviceNames GetNotCachedNames()
        {
            var names = new PDeviceNames();
            // Building the request does not clear the queue, so unanswered devices are asked for
            // again next time.
            names.DeviceIds.AddRange(_notCached.Values.Select(r => new PDeviceId { ClientId = r.Client, DeviceId = r.Id }));
            return names;
        }

        public void UpdateNameId(PClient client, ulong deviceId, string name)
        {
            // An existing entry is reused, so a later name replaces the earlier one.
            if (!_names.TryGetValue((client, deviceId), out var deviceName))
            {
                deviceName = new DeviceIdName(client, deviceId);
                _names[(client, deviceId)] = deviceName;
            }

            deviceName.SetName(name);
            _notCached.Remove((client, deviceId));
        }
    }
}
