/*
 * Reports each joystick that Rewired knows as a player device and turns presses and releases of
 * buttons 0 and 1 into input events. UpdateDeviceList takes a snapshot of the joysticks.
 * UpdateInput walks the live joystick list and matches each joystick against that snapshot by
 * hardware identifier.
 */
using System.Collections.Generic;
using System.Linq;
using Rewired;
using UnityEngine;
using UnityEngine.Events;

namespace SolreTec.Common.Device
{
    // The seats' joysticks through Rewired: buttons 0 and 1 are the player device's first and second button.
    public class RewiredDeviceModule : IMultiDeviceModule
    {
        private List<ICustomDevice> _devices = new List<ICustomDevice>();

        public void InitInputState(GameObject go, UnityAction updateDevices)
        {
        }

        public List<ICustomDevice> UpdateDeviceList()
        {
            // Location holds the hardware identifier, the key that both UpdateInput and the
            // manager match on. If two joysticks share an identifier, Find resolves both to the
            // first entry.
            _devices = ReInput.controllers.Joysticks.Select(j => (ICustomDevice)new CustomDevice
                { Id = j.id, Name = j.name, Location = j.hardwareIdentifier, DeviceType = EDeviceType.Joystick }).ToList();
            return _devices;
        }

        public List<DeviceInputEvent> UpdateInput()
        {
            var events = new List<DeviceInputEvent>();
            foreach (var joystick in ReInput.controllers.Joysticks)
            {
                var device = _devices.Find(d => d.Location == joystick.hardwareIdentifier);
                // The device != null check in the loop condition skips joysticks added since the
                // last UpdateDeviceList.
                for (var btn = 0; device != null && btn < 2; btn++)
                {
                    if (joystick.GetButtonDown(btn))
                    {
                        events.Add(new DeviceInputEvent { Device = device, Code = (ECustomInputCode)btn, Down = true });
                    }
                    if (joystick.GetButtonUp(btn))
                    {
                        events.Add(new DeviceInputEvent { Device = device, Code = (ECustomInputCode)btn, Down = false });
                    }
                }
            }
            return events;
        }

        /// <summary>
        /// With the list cleared, UpdateInput gives no events until UpdateDeviceList runs again.
        /// </summary>
        public void Dispose()
        {
            _devices.Clear();
        }
    }
}
