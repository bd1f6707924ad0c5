/*
 * Gathers player devices from several modules into the manager's seat list and forwards their
 * button events. StartThis builds the modules, passes each one the refresh callback and fills the
 * list once. UpdateThis then collects every module's events and sends each one to the connected
 * seat device with the same location. Subclasses pick the modules by overriding CreateModules.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolreTec.Common.Device
{
    // Player devices from several input modules (mice and Rewired joysticks): the connected devices fill the
    // seats, and their buttons reach the seat's APlayerDevice.
    public class MultiDeviceManager : ADeviceManager
    {
        private List<IMultiDeviceModule> _modules;

        public MultiDeviceManager()
        {
            AddUpdate(UpdateThis);
            AddDestroy(DestroyThis);
        }

        protected virtual IEnumerable<IMultiDeviceModule> CreateModules()
        {
            yield return new MouseDeviceModule();
            yield return new RewiredDeviceModule();
        }

        protected override void StartThis()
        {
            base.StartThis();
            _modules = CreateModules().ToList();
            // Each module gets UpdateDevices so it can ask for a re-read of all modules' lists;
            // both modules shown here ignore it.
            _modules.ForEach(m => m.InitInputState(gameObject, UpdateDevices));
            UpdateDevices();
        }

        private void UpdateDevices()
        {
            Refresh(_modules.SelectMany(m => m.UpdateDeviceList()).ToList());
        }

        private void UpdateThis()
        {
            // Update can run before StartThis has built the modules. Events are also dropped while
            // DeviceAvailable is false.
            if (_modules == null || !DeviceAvailable)
            {
                return;
            }

            // ToList collects the events of all modules before any of them is handled.
            foreach (var e in _modules.SelectMany(m => m.UpdateInput()).ToList())
            {
                var device = playerDevices.Find(d => d.Location == e.Device.Location);
                // Events with no matching seat device, or whose device is disconnected, are
                // dropped.
                if (device != null && device.IsConnected)
                {
                    OnDeviceEvent(device, e.Code, e.Down);
                }
            }
        }

        private void DestroyThis()
        {
            _modules?.ForEach(m => m.Dispose());
        }
    }
}
