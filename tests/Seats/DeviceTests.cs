/*
 * Checks the device managers against the seat button events and the shared device list, and the
 * take request built by MiddlewareConverterRocket. Start resets the engine and both models, binds
 * a recorder on each of the eight seat events, then adds the manager with a fresh DevicesPath and
 * steps one frame. The tests press keys through EngineHost, then read _presses and the
 * PlayersDevices list from the global model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UnityEngine;
using Xunit;

namespace Tests.Seats
{
    // The device managers turn the cabinet's buttons into each seat's OnP{i}DeviceBtn and keep the seats' devices.
    [Collection("Engine")]
    public class DeviceTests
    {
        /// <summary>
        /// Each raised event lands here as seat number, button code and down flag, in raise order,
        /// so a test can compare the whole sequence at once.
        /// </summary>
        private readonly List<(int seat, ECustomInputCode code, bool down)> _presses = new();

        private T Start<T>() where T : ADeviceManager
        {
            EngineHost.Reset();
            Settings.GlobalModel = new SimpleModel();
            Settings.Model = new SimpleModel();
            Settings.Model.Set("DeviceAvailable", true);
            for (var i = 1; i <= 8; i++)
            {
                // The copy gives each handler its own seat number; the lambda would otherwise
                // capture the shared loop variable and see 9 after the loop.
                var seat = i;
                Settings.Model.EventManager.Bind<ECustomInputCode, bool>($"OnP{seat}DeviceBtn", (c, d) => _presses.Add((seat, c, d)));
            }
            var manager = new GameObject("Devices").AddComponent<T>();
            // A new file name per test gives each manager a path that no earlier run used.
            manager.DevicesPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".device");
            EngineHost.Step(0.1f);
            return manager;
        }

        private static List<APlayerDevice> Devices => Settings.GlobalModel.Get<List<APlayerDevice>>("PlayersDevices");

        private static void Click(params KeyCode[] keys)
        {
            // All keys go down in one frame and up in the next, so keys passed together count as
            // held at the same time.
            keys.ToList().ForEach(EngineHost.PressKey);
            EngineHost.Step(0.1f);
            keys.ToList().ForEach(EngineHost.ReleaseKey);
            EngineHost.Step(0.1f);
        }

        [Fact]
        public void KeyboardGivesEachSeatTwoOwnKeysAndADisabledSeatComesBackWithItsOwnId()
        {
            Start<KeyboardDeviceManager>();
            var keys = Devices.SelectMany(d => d.DeviceKeyboardData.Keys.Values).ToList();
            // Eight seats with two keys each give 16 distinct keys only if no key is shared.
            Assert.Equal(16, keys.Distinct().Count());
            Assert.DoesNotContain(KeyCode.None, keys);

            Click(KeyCode.W, KeyCode.S);
            // W and S together on seat 2 give first and double button down; on release only the
            // double button's up is recorded.
            Assert.Equal(new[] { (2, ECustomInputCode.FirstButton, true), (2, ECustomInputCode.DoubleButton, true),
                (2, ECustomInputCode.DoubleButton, false) }, _presses);

            // The first call turns seat 2 (index 1 in Devices) off, the second turns it back on
            // with its own DeviceId 2.
            Settings.Invoke("OnChangeDeviceEnable", 2);
            Assert.False(Devices[1].IsConnected);
            Settings.Invoke("OnChangeDeviceEnable", 2);
            Assert.Equal(2, Devices[1].DeviceId);
        }

        [Fact]
        public void FakeDevicesAreSelectedByDigitAndAFreedSeatIsReusedInDisconnectOrder()
        {
            Start<FakeDeviceManager>();
            Assert.Equal(8, Devices.Count(d => d.IsConnected));
            Click(KeyCode.Alpha3);
            Click(KeyCode.Mouse0);
            Assert.Equal(new[] { (3, ECustomInputCode.FirstButton, true), (3, ECustomInputCode.FirstButton, false) }, _presses);

            // Shift with a digit turns that seat's fake device off: seat 5, then seat 3. The next
            // Shift+3 brings seat 3's device back at index 4, the slot freed first, so index 2
            // stays off.
            Click(KeyCode.LeftShift, KeyCode.Alpha5);
            Click(KeyCode.LeftShift, KeyCode.Alpha3);
            Assert.False(Devices[2].IsConnected);
            Click(KeyCode.LeftShift, KeyCode.Alpha3);
            Assert.Equal("Location 3.Fake-3", Devices[4].Location);
            Assert.False(Devices[2].IsConnected);
        }

        [Fact]
        public void TakeSendsTheKfTheSeatSaw()
        {
            // ClientKf and StateKf differ, 250 and 240, so the asserts show each lands in its own
            // field of the take.
            var take = new MiddlewareConverterRocket().ToRequest(new MwRequest
            {
                Trx = ByteString.Empty,
                Token = ByteString.Empty,
                RequestRocket = new MwRocketRequest { TakeBet = new MwTakeBet { BetId = 4, ClientKf = 250, StateKf = 240 } }
            }).Pilot.Take;
            Assert.Equal(250UL, take.Kf);
            Assert.Equal(240UL, take.StateKf);
        }
    }
}
