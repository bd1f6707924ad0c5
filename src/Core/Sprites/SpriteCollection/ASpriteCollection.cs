/*
 * Abstract ScriptableObject contract for a set of sprites looked up by index or by name, with an
 * optional fallback name and an existence check.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Sprites.SpriteCollection
{
    public abstract class ASpriteCollection : ScriptableObject
    {
        public abstract int Count { get; }
        public abstract Sprite GetSprite(int index);
        public abstract Sprite GetSprite(string spriteName, string defaultName = null);
        public abstract bool HasSprite(string spriteName);
    }
}
