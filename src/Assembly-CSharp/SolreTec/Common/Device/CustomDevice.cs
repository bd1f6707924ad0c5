/*
 * Plain implementation of ICustomDevice that holds a device's id, name, location, type and linked
 * APlayerDevice; most properties are virtual so subclasses can override them, and ToString prints
 * each property, including the linked device's own ToString.
 */
namespace SolreTec.Common.Device
{
    public class CustomDevice : ICustomDevice
    {
        public virtual long Id { get; set; }

        public virtual string Name { get; set; }

        public virtual string Location { get; set; }

        public EDeviceType DeviceType { get; set; }

        public virtual APlayerDevice PlayerDevice { get; set; }

        public override string ToString()
        {
            return
                $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(Location)}: {Location}, {nameof(DeviceType)}: {DeviceType}, {nameof(PlayerDevice)}: {PlayerDevice}";
        }
    }
}
