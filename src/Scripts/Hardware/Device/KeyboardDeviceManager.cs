/*
 * Lets up to eight players share one keyboard, each with its own keys for the first and second
 * buttons. After loading, it seeds eight slots if none were saved. It then gives any unset or
 * clashing button a key from a pool of sixteen defaults, so that no key is used twice. Each frame
 * it turns presses and releases of the mapped keys into button events. The OnSaveDevices and
 * OnChangeDeviceEnable events save the list or toggle a player.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class KeyboardDeviceManager : ADeviceManager
    {
        /// <summary>
        /// Sixteen keys: enough for eight players with two buttons each, in order Q, A for the
        /// first player, W, S for the second, and so on.
        /// </summary>
        private List<KeyCode> _defaultKeys = new List<KeyCode>
        {
            KeyCode.Q, KeyCode.A, KeyCode.W, KeyCode.S, KeyCode.E, KeyCode.D, KeyCode.R, KeyCode.F,
            KeyCode.T, KeyCode.G, KeyCode.Y, KeyCode.H, KeyCode.U, KeyCode.J, KeyCode.I, KeyCode.K
        };
        public override string DeviceFileName { get; set; } = "keyboard-players.device";

        public KeyboardDeviceManager()
        {
            AddUpdate(UpdateThis);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnSaveDevices", OnSaveDevices);
            AutoBind<int>("OnChangeDeviceEnable", OnChangeDeviceEnable);
        }

        public void UpdateThis()
        {
            if (!DeviceAvailable) return;

            playerDevices.ForEach(device =>
            {
                // Slots with no key map get no input.
                if (device.DeviceKeyboardData.Keys == null) return;

                foreach (var key in device.DeviceKeyboardData.Keys)
                {
                    if (Input.GetKeyDown(key.Value))
                    {
                        SendEvents(device, key.Key, true);
                    }

                    if (Input.GetKeyUp(key.Value))
                    {
                        SendEvents(device, key.Key, false);
                    }
                }
            });
        }

        public override void LoadDeviceComplete()
        {
            if (playerDevices.Count == 0)
            {
                // Each seeded slot gets number, DeviceId and colour i, and both buttons unset;
                // RefreshKeys then gives them keys.
                for (int i = 1; i <= 8; i++)
                {
                    playerDevices.Add(new APlayerDevice
                    {
                        PlayerIndex = i,
                        Name = $"Device-{i}",
                        DeviceId = i,
                        DeviceKeyboardData = new DeviceKeyboardData
                        {
                            ColorType = (EPlayerColor)i,
                            Keys = new Dictionary<ECustomInputCode, KeyCode>
                            {
                                { ECustomInputCode.FirstButton, KeyCode.None },
                                { ECustomInputCode.SecondButton, KeyCode.None }
                            },
                        }
                    });
                }
            }

            RefreshKeys();
            // Set here, not SilentSet, after RefreshKeys has already published and saved through
            // OnSaveDevices.
            Settings.GlobalModel.Set("PlayersDevices", playerDevices);
        }

        private void OnChangeDeviceEnable(int playerIndex)
        {
            var dev = playerDevices.FirstOrDefault(d => d.PlayerIndex == playerIndex);
            if (dev != null)
            {
                // Toggles by the sign of DeviceId: a negative Id becomes the player's number
                // again, and any other becomes -2. For example, player 3 goes from 3 to -2 and
                // back to 3.
                dev.DeviceId = dev.DeviceId < 0 ? dev.PlayerIndex : -2;
            }

            OnSaveDevices();
        }

        private void OnSaveDevices()
        {
            // Stored without notice first, then Refresh announces the change once.
            Settings.GlobalModel.SilentSet("PlayersDevices", playerDevices);
            Settings.GlobalModel.Refresh("PlayersDevices");
            Save();
        }

        private void RefreshKeys()
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                var data = playerDevices[i].DeviceKeyboardData;
                if (data.Keys == null)
                {
                    data.Keys = new Dictionary<ECustomInputCode, KeyCode>();
                }

                for (int j = 0; j < 2; j++)
                {
                    var btn = j == 0 ? ECustomInputCode.FirstButton : ECustomInputCode.SecondButton;
                    // Adds a missing button as unset, so the indexing below cannot fail.
                    playerDevices[i].DeviceKeyboardData.Keys.TryAdd(btn, KeyCode.None);

                    // Picks a new key if the button is unset or its key is already used by another
                    // player or button.
                    if (playerDevices[i].DeviceKeyboardData.Keys[btn] == KeyCode.None ||
                        CheckSingleBtn(playerDevices[i].DeviceKeyboardData.Keys[btn], i, j))
                    {
                        var key = KeyCode.None;
                        int z = 0;
                        do
                        {
                            // Takes the first pool key that no other player or button holds. On
                            // fresh slots, player 1 gets Q for the first button. It gets A for the
                            // second, because Q is now taken.
                            key = _defaultKeys[z];
                            z++;
                        } while (CheckSingleBtn(key, i, j));

                        playerDevices[i].DeviceKeyboardData.Keys[btn] = key;
                    }
                }
            }

            OnSaveDevices();
        }

        /// <summary>
        /// True when some slot and button other than the one given already holds the key. Slots
        /// with no key map, and buttons missing from a map, are skipped.
        /// </summary>
        private bool CheckSingleBtn(KeyCode key, int player, int btn)
        {
            for (int i = 0; i < playerDevices.Count; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    var btnType = j == 0 ? ECustomInputCode.FirstButton : ECustomInputCode.SecondButton;

                    if (playerDevices[i].DeviceKeyboardData.Keys != null &&
                        playerDevices[i].DeviceKeyboardData.Keys.ContainsKey(btnType))
                    {
                        if (i != player || btn != j)
                        {
                            if (playerDevices[i].DeviceKeyboardData.Keys[btnType] == key)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        private void SendEvents(APlayerDevice device, ECustomInputCode btn, bool down)
        {
            // Passes through to the base handler, which presses or releases the button on the
            // slot.
            OnDeviceEvent(device, btn, down);
        }
    }
}
