/*
 * Asset that maps each player color to a Material. When the serialized list is empty, Awake seeds
 * it with a null material for each color type, with None last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using SolreTec.Common.Device;

namespace SolreTec.Common.GameComponents.Colors
{
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorMaterialCollection", fileName = "PlayerColorMaterialCollection")]
    public class PlayerColorMaterialCollection : ScriptableObject
    {
        [SerializeField] private List<PlayerColorData<Material>> _items;

        public void Awake()
        {
            if (_items != null && _items.Count > 0) return;

            _items = new List<PlayerColorData<Material>>();

            foreach (var t in Enum.GetValues(typeof(EPlayerColor)))
            {
                var type = (EPlayerColor)t;
                if (type == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<Material>(type, null));
            }

            _items.Add(new PlayerColorData<Material>(EPlayerColor.None, null));
        }

        [CanBeNull]
        public Material GetMaterial(int playerIndex)
        {
            // Returns null both when no entry matches the color for this index and when the
            // matching entry has no material.
            return _items.FirstOrDefault(c => c.Type == playerIndex.GetPlayerColorAtIndex())?.Data;
        }

        /// <summary>
        /// A null device is treated as index 0, and a null result retries index 0; for example, a
        /// player at index 4 with no material gets index 0's material, which may itself be null.
        /// </summary>
        public Material GetMaterial(APlayerDevice device) => GetMaterial(device?.PlayerIndex ?? 0) ?? GetMaterial(0);
    }
}
