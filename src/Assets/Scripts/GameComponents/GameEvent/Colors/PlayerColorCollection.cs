/*
 * Asset that maps each player color to a Color, together with the generic PlayerColorData pair
 * type that the material, sprite and gradient collections share. Awake seeds a default list only
 * when the serialized list is empty. The GetColor overloads resolve a device or a player index to
 * a color type, then return the first matching entry, falling back to white.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using SolreTec.Common.Device;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorCollection", fileName = "PlayerColorCollection")]
    public class PlayerColorCollection : ScriptableObject
    {
        [SerializeField] private List<PlayerColorData<Color>> _items;

        public void Awake()
        {
            if (_items != null && _items.Count > 0) return;

            _items = new List<PlayerColorData<Color>>();
            // Seeds one white entry per color type and skips None here so that None is appended
            // last.
            foreach (var t in Enum.GetValues(typeof(EPlayerColor)))
            {
                if ((EPlayerColor)t == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Color>((EPlayerColor)t, Color.white));
            }

            _items.Add(new PlayerColorData<Color>(EPlayerColor.None, Color.white));
        }

        public Color GetColor(EPlayerColor colorType)
        {
            // Linear search where the first match wins for duplicate types; no match gives white.
            // A null device in the overload below also gives white.
            return _items.FirstOrDefault(c => c.Type == colorType)?.Data ?? Color.white;
        }

        public Color GetColor(int playerIndex)
        {
            return GetColor(playerIndex.GetPlayerColorAtIndex());
        }

        public Color GetColor(APlayerDevice device) => device != null ? GetColor(device.PlayerIndex) : Color.white;
    }

    [Serializable]
    public class PlayerColorData<T>
    {
        [SerializeField] protected EPlayerColor _type;
        [SerializeField] protected T        _data;
        public EPlayerColor Type => _type;
        public T        Data => _data;

        public PlayerColorData()
        {
        }

        public PlayerColorData(EPlayerColor type, T data)
        {
            _type     = type;
            _data = data;
        }
    }
}
