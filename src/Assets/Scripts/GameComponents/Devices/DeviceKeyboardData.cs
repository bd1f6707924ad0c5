/*
 * Serializable per-device keyboard settings: an enabled flag that defaults to true, a player
 * color, and a map from custom input codes to Unity key codes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolreTec.Common.Tools;

namespace SolreTec.Common.Device
{
    [Serializable]
    public class DeviceKeyboardData
    {
        [SerializeField] private bool _isEnable = true;
        [SerializeField] private EPlayerColor _colorType;
        /// <summary>
        /// Not marked for Unity serialization, so the map stays null until Keys is assigned in
        /// code.
        /// </summary>
        private Dictionary<ECustomInputCode, KeyCode> _keys;

        public Dictionary<ECustomInputCode, KeyCode> Keys
        {
            get => _keys;
            set => _keys = value;
        }

        public EPlayerColor ColorType
        {
            get => _colorType;
            set => _colorType = value;
        }

        public bool IsEnable
        {
            get => _isEnable;
            set => _isEnable = value;
        }
    }
}
