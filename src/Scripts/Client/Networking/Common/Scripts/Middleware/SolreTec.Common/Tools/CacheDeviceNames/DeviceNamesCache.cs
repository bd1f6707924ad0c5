using System.Collections.Generic;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Tools.CacheDeviceNames
{
    // Names of other devices: an unknown device asked for is queued until the server names it.
    public class DeviceNamesCache
    {
        public static DeviceNamesCache Instance { get; } = new();

        private readonly Dictionary<(PClient, ulong), DeviceIdName> _names = new();

        public string GetName(PClient client, ulong deviceId)
        {
            if (!_names.TryGetValue((client, deviceId), out var item))
            {
                _names[(client, deviceId)] = item = new DeviceIdName(client, deviceId);
            }

            return item.DeviceName;
        }

        public PDeviceNames GetNotCachedNames()
        {
            var names = new PDeviceNames();
            foreach (var item in _names.Values)
            {
                if (item.DeviceName == null)
                {
                    names.DeviceIds.Add(new PDeviceId { ClientId = item.ClientType, DeviceId = item.DeviceId });
                }
            }

            return names;
        }

        public void UpdateNameId(PClient client, ulong deviceId, string name)
        {
            GetName(client, deviceId);
            _names[(client, deviceId)].SetName(name);
        }
    }
}
