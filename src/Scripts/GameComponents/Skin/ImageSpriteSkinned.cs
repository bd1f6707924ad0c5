/*
 * Sets an Image's sprite according to this component's Index. When a sprite collection is
 * assigned, its sprite is used, or defaultSprite when it returns null. Without a collection, the
 * sprite comes from the _items entry whose Type matches the player color that DeviceUtils gives
 * for Index. It refreshes on enable and when bound.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Skin
{
    public class ImageSpriteSkinned : AIndexedBinder
    {
        [SerializeField] private Image icon;
        [SerializeField] private PlayerColorSpriteCollection sprites;
        [SerializeField] private List<PlayerColorData<Sprite>> _items;
        [SerializeField] private Sprite defaultSprite;

        public ImageSpriteSkinned()
        {
            AddAwake(AwakeThis);
            AddEnable(RefreshThis);
        }

        private void AwakeThis()
        {
            if (icon == null)
            {
                icon = GetComponent<Image>();
            }
        }

        protected override void Bind()
        {
            base.Bind();
            RefreshThis();
        }

        private void RefreshThis()
        {
            if (sprites != null)
            {
                // defaultSprite is used only on this branch, when the collection returns null.
                icon.sprite = sprites.GetSprite(Index) ?? defaultSprite;   
            }
            else
            {
                // This branch has no fallback, so with no matching item the Image's sprite becomes
                // null.
                icon.sprite = GetSprite(Index);
            }
        }

        private Sprite GetSprite(int playerIndex)
        {
            // When several items share a color type, the first one wins.
            return _items.FirstOrDefault(c => c.Type == DeviceUtils.GetPlayerColorAtIndex(playerIndex))?.Data;
        }
    }
}
