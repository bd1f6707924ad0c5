/*
 * Works like LogoItem, showing or hiding itself and its companion objects by whether a sprite is
 * set, and it also widens its RectTransform to fit the sprite's aspect ratio.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Logo
{
	public class LogoItemSized : ALogoItem
	{
		[SerializeField] private Image _logoIcon;
		[SerializeField] private GameObject[] _objects;
		
		[SerializeField] private RectTransform _rect;
		[SerializeField] private float _startHeight;
		
		public override void SetSprite(Sprite sprite)
		{
			var enable = sprite != null;
			gameObject.SetActive(enable);

			_logoIcon.sprite = sprite;

			for (int i = 0; i < _objects.Length; i++)
			{
				_objects[i].SetActive(enable);
			}

			if (enable)
			{
				// Width is max(_startHeight, aspect × _startHeight). For example, a 300×100 sprite
				// with _startHeight 50 gets a width of 150, while a square or tall sprite stays at
				// 50.
				_rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Mathf.Max(_startHeight, (sprite.rect.width / sprite.rect.height) * _startHeight));
			}
		}
	}
}
