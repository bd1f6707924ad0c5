/*
 * Describes one input device by id, name, location and kind, with a settable link to the player
 * device it drives.
 */
using SolreTec.Common.SystemSrc;

namespace SolreTec.Common.Device
{
    public interface ICustomDevice
    {
        long Id { get; }
        string Name { get; }
        string Location { get; }
        EDeviceType DeviceType { get; }
        APlayerDevice PlayerDevice { get; set; }
    }
}
