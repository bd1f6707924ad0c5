/*
 * Serializable pairing of a component type with the UI images it draws.
 */
using System;
using UnityEngine.UI;

namespace SolreTec.RocketGame.Skin
{
    [Serializable]
    public struct RocketElements
    {
        public ComponentType Type;
        public Image[] Images;
    }
}
