/*
 * Sets the rocket's component images from skin parameters. Each rocket element takes the parameter
 * at its type's index and shows that entry of the matching component sprite list. Initialize
 * applies the default of sprite 0 everywhere.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.RocketGame.Skin;
using UnityEngine;

namespace RocketGame.Skin
{
    // Puts the rocket together: skin parameter i picks the sprite of the i-th component type for its images.
    public class ARocketSkinBuilder : MonoBehaviour, ISkinBuilder
    {
        [SerializeField] private RocketElements[] _rocketElements = new RocketElements[0];
        [SerializeField] private ComponentElements[] _componentElements = new ComponentElements[0];

        public void Initialize()
        {
            UpdateSkin(new int[0]);
        }

        public void UpdateSkin(IList<int> skinParams)
        {
            foreach (var element in _rocketElements)
            {
                var index = (int)element.Type;
                var sprites = _componentElements.FirstOrDefault(c => c.Type == element.Type).Sprites;
                if (sprites == null || sprites.Count == 0 || element.Images == null)
                {
                    // Elements with no sprites or no images are left as they are.
                    continue;
                }

                // A missing parameter, or an empty list as passed by Initialize, selects sprite 0.
                var value = skinParams != null && index < skinParams.Count ? skinParams[index] : 0;
                foreach (var image in element.Images)
                {
                    // Values out of range are clamped: with 3 sprites, 5 picks index 2 and -1
                    // picks index 0.
                    image.sprite = sprites[Mathf.Clamp(value, 0, sprites.Count - 1)];
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
