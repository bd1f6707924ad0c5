namespace SolreTec.Common.Device
{
    // A button of a connected device went down or up (read by an IMultiDeviceModule).
    public class DeviceInputEvent
    {
        public ICustomDevice Device;
        public ECustomInputCode Code;
        public bool Down;
    }
}
