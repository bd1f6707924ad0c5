/*
 * Base type for logo targets; LogoUpdater passes them a downloaded sprite, or null when the URL is
 * empty.
 */
using UnityEngine;

namespace SolreTec.Common.GameComponents.Logo
{
    public abstract class ALogoItem : MonoBehaviour
    {
		public abstract void SetSprite(Sprite sprite);
	}
}
