/*
 * Asset that maps each player color to a Sprite. When the serialized list is empty, Awake seeds it
 * with a null sprite for each color type, with None last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using SolreTec.Common.Device;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorSpriteCollection", fileName = "PlayerColorSpriteCollection")]
    public class PlayerColorSpriteCollection : ScriptableObject
    {
        [SerializeField] private List<PlayerColorData<Sprite>> _items;

        public void Awake()
        {
            if (_items != null && _items.Count > 0) return;

            _items = new List<PlayerColorData<Sprite>>();

            foreach (var t in Enum.GetValues(typeof(EPlayerColor)))
            {
                var type = (EPlayerColor)t;
                if (type == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Sprite>(type, null));
            }

            _items.Add(new PlayerColorData<Sprite>(EPlayerColor.None, null));
        }

        public Sprite GetSprite(int playerIndex)
        {
            // Null when no entry matches or when the matching entry has no sprite.
            return _items.FirstOrDefault(c => c.Type == playerIndex.GetPlayerColorAtIndex())?.Data;
        }

        public Sprite GetSprite(APlayerDevice device, Sprite def = null)
        {
            // def is returned only for a null device; a device whose color has no sprite still
            // yields null, not def.
            return device != null ? GetSprite(device.PlayerIndex) : def;
        }
    }
}
