/*
 * Tracks one player's input device. Its identity, slot and keyboard mapping are serializable,
 * while a per-device table of button flags turns raw Down and Up calls into edge-triggered button
 * events. Down and Up change a flag and fire an event only when the state changes, and they fold
 * FirstButton and SecondButton held together into a single DoubleButton. Each event goes through
 * Log and then to the shared event manager, under a name built from playerIndex. HardSetBtnValue
 * changes a flag without raising any event, so the next Down or Up is judged against the value it
 * set.
 */
using System;
using System.Collections.Generic;
using YamlDotNet.Serialization;
using log4net;
using UnityEngine;
using org.ElvoMex.Core;
using Settings = org.ElvoMex.Core.Settings;

namespace SolreTec.Common.Device
{
    [Serializable]
    public class APlayerDevice
    {
        [SerializeField]
        private long id;

        [SerializeField] private string name;
        [SerializeField] private string path;

        /// <summary>
        /// A device counts as connected whenever its id is 0 or more; the constructor sets -1, so a
        /// fresh instance reports false until DeviceId is assigned.
        /// </summary>
        [YamlIgnore]
        public  bool IsConnected => id > -1;

        [SerializeField]
        private int playerIndex;

        [SerializeField]
        private long disableOrder;
        public long DisableOrder
        {
            get => disableOrder;
            set => disableOrder = value;
        } 
        
        public int PlayerIndex
        {
            get => playerIndex;
            set => playerIndex = value;
        }

        public long DeviceId
        {
            get => id;
            set => id = value;
        }

        public string Location
        {
            get => path;
            set => path = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        [SerializeField]
        private DeviceKeyboardData deviceKbKeys;
        
        public DeviceKeyboardData DeviceKeyboardData
        {
            get => deviceKbKeys;
            set => deviceKbKeys = value;
        }

        [YamlIgnore]
        private static ILog _log = LogManager.GetLogger("PLAYERS_INPUT");
        

        [YamlIgnore]
        public ICustomDevice Device;

        /// <summary>
        /// Held state per input code; Down, Up and HardSetBtnValue add any missing code as released
        /// before reading it, so any code can be passed.
        /// </summary>
        [YamlIgnore]
        private Dictionary<ECustomInputCode, bool> _btns;
        
        public APlayerDevice()
        {
            id = -1;
            name = "";
            path = "";
            _btns = new Dictionary<ECustomInputCode, bool>
                {
                    { ECustomInputCode.FirstButton, false },
                    { ECustomInputCode.SecondButton, false },
                    { ECustomInputCode.DoubleButton, false },
                    { ECustomInputCode.ScrollMoveDown, false },
                    { ECustomInputCode.ScrollMoveUp, false },
                };
        }

        /// <summary>
        /// Example: Down(FirstButton) fires FirstButton down; a following Down(SecondButton) finds
        /// both held, clears both flags and fires DoubleButton down instead of SecondButton. A
        /// repeated Down on a button already held fires nothing.
        /// </summary>
        public void Down(ECustomInputCode btn)
        {
            _btns.TryAdd(btn, false);
            if (!_btns[btn])
            {
                _btns[btn] = true;
                if (_btns[ECustomInputCode.FirstButton] && _btns[ECustomInputCode.SecondButton])
                {
                    _btns[ECustomInputCode.FirstButton]  = false;
                    _btns[ECustomInputCode.SecondButton] = false;
                    _btns[ECustomInputCode.DoubleButton] = true;
                    InvokeKeyDown(ECustomInputCode.DoubleButton);
                }
                else
                {
                    InvokeKeyDown(btn);
                }
            }
        }

        /// <summary>
        /// Continuing the DoubleButton example: Up(FirstButton) finds its flag already cleared, so
        /// no FirstButton up fires, but the check below fires DoubleButton up; the later
        /// Up(SecondButton) then fires nothing. Any Up, for any code, releases an active
        /// DoubleButton.
        /// </summary>
        public void Up(ECustomInputCode btn)
        {
            _btns.TryAdd(btn, false);
            if (_btns[btn])
            {
                _btns[btn] = false;
                InvokeKeyUp(btn);
            }

            if (_btns[ECustomInputCode.DoubleButton])
            {
                _btns[ECustomInputCode.DoubleButton] = false;
                InvokeKeyUp(ECustomInputCode.DoubleButton);
            }
        }

        public void InvokeKeyDown(ECustomInputCode btn)
        {
            Log(btn, true);
            // For playerIndex 2 the event name is OnP2DeviceBtn; listeners receive the code and
            // true for a press.
            Settings.Model.EventManager.Invoke($"OnP{playerIndex}DeviceBtn", btn, true);
        }

        public void InvokeKeyUp(ECustomInputCode btn)
        {
            Log(btn, false);
            Settings.Model.EventManager.Invoke($"OnP{playerIndex}DeviceBtn", btn, false);
        }

        public void HardSetBtnValue(ECustomInputCode btn, bool value)
        {
            _btns.TryAdd(btn, false);
            _btns[btn] = value;
        }

        public override string ToString()
        {
            return $"APlayerDevice: {name} {path} {id} {playerIndex} {disableOrder}";
        }
        
        private void Log(ECustomInputCode btn, bool down)
        {
            if ((int) btn > 2)
                _log.Debug($"OnDeviceEvent Player:{playerIndex} Btn:{(int) btn} / {down}");
            else
                _log.Info($"OnDeviceEvent Player:{playerIndex} Btn:{(int) btn} / {down}");
        }
    }
}
