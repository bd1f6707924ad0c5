/*
 * Asset that maps each player color to a TextMeshPro VertexGradient. When the serialized list is
 * empty, Awake seeds it with an all-white gradient for each color type, with None last.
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
    [CreateAssetMenu(menuName = "ZalmeNo/Players/PlayerColorTextGradientCollection", fileName = "PlayerColorTextGradientCollection")]
    public class PlayerColorTextGradientCollection : ScriptableObject
    {
        /// <summary>
        /// All-white fallback that is not serialized; Awake uses it as the seed value, and
        /// GetGradient returns it when no entry matches.
        /// </summary>
        private VertexGradient _defaultGradient = new VertexGradient(Color.white, Color.white, Color.white, Color.white);
        [SerializeField] private List<PlayerColorData<VertexGradient>> _items;

        public void Awake()
        {
            if (_items != null && _items.Count > 0) return;

            _items = new List<PlayerColorData<VertexGradient>>();
            foreach (var t in Enum.GetValues(typeof(EPlayerColor)))
            {
                if ((EPlayerColor)t == EPlayerColor.None) continue;
                _items.Add(new PlayerColorData<VertexGradient>((EPlayerColor)t, _defaultGradient));
            }

            _items.Add(new PlayerColorData<VertexGradient>(EPlayerColor.None, _defaultGradient));
        }

        public VertexGradient GetGradient(int playerIndex)
        {
            // The match is the first entry whose type equals the color resolved for playerIndex.
            return _items.FirstOrDefault(c => c.Type == playerIndex.GetPlayerColorAtIndex())?.Data ?? _defaultGradient;
        }
    }
}
