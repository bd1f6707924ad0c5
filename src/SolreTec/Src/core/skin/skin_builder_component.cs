/*
 * Serializable pairing of a rocket component type with its sprites, and the enum of rocket parts
 * from body to wings.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SolreTec.RocketGame.Skin
{
    [Serializable]
    public struct ComponentElements
    {
        public ComponentType Type;
        public List<UnityEngine.Sprite> Sprites;
    }

    public enum ComponentType
    {
        Body,
        Nose,
        Decal,
        Flag,
        Logo,
        Window,
        LeftWing,
        RightWing
    }
}
