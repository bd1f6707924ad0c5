/*
 * Stands in for real hardware with eight simulated devices, Fake-1 to Fake-8, all enabled at
 * first. The enabled ones are passed through the base Refresh after loading and each time one is
 * toggled. Each frame, Shift plus a digit 1 to 8 toggles that device and refreshes. A digit alone
 * picks which player slot receives input. The mouse buttons and scroll wheel are then sent as
 * button events to the picked slot.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class FakeDeviceManager : ADeviceManager
    {
        public override string DeviceFileName { get; set; } = "fake-players.device";
        /// <summary>
        /// An index into playerDevices, not into _fakeDevices; it starts at 0, so the first slot
        /// gets input until a digit is pressed.
        /// </summary>
        private int _playerIndex;

        private List<FakeDevice> _fakeDevices = Enumerable.Range(1, 8)
            .Select(i => new FakeDevice { Id = i, Name = $"Fake-{i}", Enable = true }).ToList();

        public FakeDeviceManager()
        {
            AddUpdate(OnUpdate);
        }

        public override void LoadDeviceComplete()
        {
            UpdateFakeDevices();
        }

        private APlayerDevice GetDevice()
        {
            // Returns null when nothing is picked or the index is out of range. For example,
            // pressing 5 when only three slots exist gives no device.
            if (playerDevices.Count == 0 || _playerIndex == -1 || _playerIndex >= playerDevices.Count) return null;
            return playerDevices[_playerIndex];
        }

        public void UpdateFakeDevices()
        {
            // Disabled devices are left out, so Refresh frees their slots.
            var devices = _fakeDevices.Where(i => i.Enable).Select(i => (ICustomDevice)i).ToList();
            Refresh(devices);
        }

        private void OnUpdate()
        {
            if (!DeviceAvailable) return;

            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                for (int i = 1; i <= 8; i++)
                {
                    // Each digit checks its own key, so several digits pressed in one frame all
                    // toggle.
                    if (Input.GetKeyDown(i.ToString()))
                    {
                        _fakeDevices[i - 1].Enable = !_fakeDevices[i - 1].Enable;
                        _log.Debug(
                            $"Set active device {i - 1} ({_fakeDevices[i - 1].Name}) Enable:{_fakeDevices[i - 1].Enable}");
                        UpdateFakeDevices();
                    }
                }
            }
            else
            {
                for (int i = 1; i <= 8; i++)
                {
                    if (Input.GetKeyDown(i.ToString()))
                    {
                        _log.Debug($"SELECT Device {i - 1} ({_fakeDevices[i - 1].Name})");
                        _playerIndex = i - 1;
                    }
                }
            }

            var device = GetDevice();
            // A slot that exists but is not connected gets no input.
            if (device == null || !device.IsConnected) return;

            if (Input.GetMouseButtonDown(0))
                OnDeviceEvent(device, ECustomInputCode.FirstButton, true);
            if (Input.GetMouseButtonUp(0))
                OnDeviceEvent(device, ECustomInputCode.FirstButton, false);

            if (Input.GetMouseButtonDown(1))
                OnDeviceEvent(device, ECustomInputCode.SecondButton, true);
            if (Input.GetMouseButtonUp(1))
                OnDeviceEvent(device, ECustomInputCode.SecondButton, false);

            // The wheel has no held state, so one notch sends a press and a release in the same
            // frame; moves within 0.01 of zero are ignored.
            if (Input.GetAxisRaw("Mouse ScrollWheel") > 0.01f)
            {
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveUp, true);
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveUp, false);
            }

            if (Input.GetAxisRaw("Mouse ScrollWheel") < -0.01f)
            {
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveDown, true);
                OnDeviceEvent(device, ECustomInputCode.ScrollMoveDown, false);
            }
        }

        private class FakeDevice : CustomDevice
        {
            public bool Enable { get; set; }

            /// <summary>
            /// Built only from Id and Name, for example "Location 3.Fake-3". The value stays the
            /// same across runs, so saved slots match their fake devices again.
            /// </summary>
            public override string Location => $"Location {Id}.{Name}";
        }
    }
}
