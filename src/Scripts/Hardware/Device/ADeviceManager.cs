/*
 * Keeps a list of player slots, each tied to a physical device by its Location string, and saves
 * the list to a file. Start reads focus and then loads the list; subclasses finish setup in
 * LoadDeviceComplete. Refresh is given the devices now present. It frees slots whose device is
 * gone and reuses them for new devices, earliest-freed first, so players keep their numbers. It
 * then renumbers, saves, publishes the list under PlayersDevices and raises OnDeviceUpdated for
 * each slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using org.ElvoMex.Tools.Internal;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SolreTec.Common.Device
{
    public class ADeviceManager : Binder
    {
        protected static ILog _log = LogManager.GetLogger("PLAYERS_INPUT");

        private bool _isHaveFocus;

        protected List<APlayerDevice> playerDevices = new List<APlayerDevice>();

        /// <summary>
        /// Stamps each freed slot with a rising number, starting at 1, so that Refresh can reuse
        /// the earliest-freed slot first; a reused slot is set back to 0.
        /// </summary>
        protected int disableOrder = 1;

        public virtual string DevicesPath { get; set; }

        public virtual string DeviceFileName { get; set; } = "players.device";

        /// <summary>
        /// Read on every call; subclasses check it to skip input handling while it is false.
        /// </summary>
        protected bool DeviceAvailable => Settings.Model.GetBool("DeviceAvailable", false);

        public ADeviceManager()
        {
            AddStart(StartThis);
            AddEnable(EnableThis);
        }

        protected virtual void StartThis()
        {
            _isHaveFocus = Application.isFocused;
            Load();
        }

        protected void EnableThis()
        {
            _isHaveFocus = Application.isFocused;
        }

        protected void OnApplicationFocus(bool hasFocus)
        {
            _isHaveFocus = hasFocus;
        }

        public void Refresh(List<ICustomDevice> devices)
        {
            try
            {
                playerDevices.ForEach(dev =>
                {
                    // A slot whose Location is no longer in the list is freed: its Location is
                    // emptied and it gets the next disable stamp. The slot stays in the list, so
                    // the other slots keep their positions.
                    if (dev.Location != "" && devices.All(d => d.Location != dev.Location))
                    {
                        dev.DeviceId = -1;
                        dev.Location = "";
                        dev.DisableOrder = disableOrder++;
                        dev.Device = null;
                    }
                });

                playerDevices.Where(ud => ud.Location != "").ForEach(ud =>
                {
                    // Slots that still have a device get a fresh Id, Name and CustomDevice. A
                    // device can report a new Id for the same Location.
                    var device = devices.Find(d => d.Location == ud.Location);
                    if (device != null)
                    {
                        ud.DeviceId = device.Id;
                        ud.Name = device.Name;
                        ud.Device = new CustomDevice() { Name = device.Name, Location = device.Location };
                    }
                });

                // Computed after the freeing pass, so a device counts as new only if no slot holds
                // its Location. For example, with slots at loc1 and loc2 and present devices loc2
                // and loc3, loc1 is freed and loc3 takes its slot, at index 0.
                var newDevices = devices.Where(d => playerDevices.All(ud => ud.Location != d.Location)).ToList();
                var queueDisabledDevice = new Queue<APlayerDevice>(playerDevices
                    .Where(ud => ud.Location == "")
                    .OrderBy(ud => ud.DisableOrder));

                foreach (var device in newDevices)
                {
                    if (queueDisabledDevice.Count > 0)
                    {
                        var deviceData = queueDisabledDevice.Dequeue();
                        deviceData.Location = device.Location;
                        deviceData.DeviceId = device.Id;
                        deviceData.Name = device.Name;
                        deviceData.Device = new CustomDevice() { Name = deviceData.Name, Location = deviceData.Location };
                        deviceData.DisableOrder = 0;
                    }
                    else
                    {
                        playerDevices.Add(new APlayerDevice
                        {
                            Location = device.Location,
                            DeviceId = device.Id,
                            Name = device.Name,
                            Device = new CustomDevice() { Name = device.Name, Location = device.Location }
                        });
                    }
                }

                // The list is cut to the first 8 slots. A new device whose slot falls past that
                // point gets a null PlayerDevice in the loop below.
                if (playerDevices.Count > 8) playerDevices = playerDevices.Take(8).ToList();

                foreach (var device in newDevices)
                {
                    device.PlayerDevice =
                        playerDevices.FirstOrDefault(player => player.Location == device.Location);
                }

                // Player numbers follow list position, starting at 1, so a reused slot keeps its
                // number.
                UpdatePlayerIndex();
                Save();
            }
            catch (Exception e)
            {
                // After a failure, whatever state the list is in is still published and announced
                // below.
                _log.Error("UpdateDevice Exception:" + e.Message + "\n" + e.StackTrace);
            }

            Settings.GlobalModel.SilentSet("PlayersDevices", playerDevices);
            Settings.GlobalModel.Refresh("PlayersDevices");

            // Raised for every slot, including freed ones.
            playerDevices.ForEach(dev => { Settings.Invoke("OnDeviceUpdated", dev.PlayerIndex, dev); });
        }

        private void UpdatePlayerIndex()
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                playerDevices[i].PlayerIndex = i + 1;
            }
        }

        public APlayerDevice FindPlayer(long id)
        {
            // Freed slots have DeviceId -1, so a search for -1 finds the first freed slot, or
            // null.
            return playerDevices.Find(dev => dev.DeviceId == id);
        }

        public void Load()
        {
            if (string.IsNullOrEmpty(DevicesPath))
            {
                // Each subclass overrides DeviceFileName, so each manager type keeps its own file
                // in the info folder.
                DevicesPath = DataSaver.CombineEndPoint(Cfg.PathInfoFolder, DeviceFileName);
            }

            _log.Debug("Load collection from " + DevicesPath);

            if (DataSaver.IsExists(DevicesPath))
            {
                // If the file loads as null, an empty list is used. If the file is absent, the
                // list already held is kept.
                playerDevices = DataSaver.Load<List<APlayerDevice>>(DevicesPath, false) ?? new List<APlayerDevice>();
            }

            // Called whether or not a file was read, so subclasses can seed defaults.
            LoadDeviceComplete();
        }

        public virtual void LoadDeviceComplete()
        {
        }

        public void Save()
        {
            // An empty list is never written, so it cannot overwrite a saved file, and
            // PlayersCount is left unchanged.
            if (playerDevices.Count == 0) return;
            Settings.Model.Set("PlayersCount", playerDevices.Count);
            DataSaver.Save(playerDevices ?? new List<APlayerDevice>(), DevicesPath, false);
        }

        public virtual void OnDeviceEvent(APlayerDevice device, ECustomInputCode btn, bool down)
        {
            if (down)
            {
                device.Down(btn);
            }
            else
            {
                device.Up(btn);
            }
        }
    }
}
