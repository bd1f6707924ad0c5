/*
 * Reports each connected mouse from MiceInput as a player device and turns presses and releases of
 * its first two buttons into input events. UpdateDeviceList rebuilds the stored list. UpdateInput
 * walks the live mice and matches them against that list by path, so a mouse that appears between
 * refreshes sends no events.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.InputControl.Input;
using UnityEngine;
using UnityEngine.Events;

namespace SolreTec.Common.Device
{
    // The seats' mice (the multi-mouse input plugin): each mouse is a two-button player device.
    public class MouseDeviceModule : IMultiDeviceModule
    {
        private List<ICustomDevice> _devices = new List<ICustomDevice>();

        public void InitInputState(GameObject go, UnityAction updateDevices)
        {
        }

        public List<ICustomDevice> UpdateDeviceList()
        {
            _devices = MiceInput.Mice.Select(m => (ICustomDevice)new CustomDevice
                { Id = m.Id, Name = m.Name, Location = m.Path, DeviceType = EDeviceType.Mouse }).ToList();
            return _devices;
        }

        public List<DeviceInputEvent> UpdateInput()
        {
            var events = new List<DeviceInputEvent>();
            foreach (var mouse in MiceInput.Mice)
            {
                // Matching is by Location, which holds the mouse path. A mouse missing from the
                // last list gives null, and the loop condition then skips it.
                var device = _devices.Find(d => d.Location == mouse.Path);
                for (var btn = 0; device != null && btn < 2; btn++)
                {
                    if (mouse.GetButtonDown(btn))
                    {
                        // The button index is cast straight to ECustomInputCode, so codes 0 and 1
                        // stand for the two buttons.
                        events.Add(new DeviceInputEvent { Device = device, Code = (ECustomInputCode)btn, Down = true });
                    }
                    // Down and up are checked separately, so a press and a release in the same
                    // frame give two events, down first.
                    if (mouse.GetButtonUp(btn))
                    {
                        events.Add(new DeviceInputEvent { Device = device, Code = (ECustomInputCode)btn, Down = false });
                    }
                }
            }
            return events;
        }

        public void Dispose()
        {
            _devices.Clear();
        }
    }
}
