/*
 * Shows a logo image, and its companion objects, only while a sprite is set. Awake passes null, so
 * it starts hidden until a sprite arrives.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Logo
{
	public class LogoItem : ALogoItem
	{
		[SerializeField] private Image _logoIcon;
		[SerializeField] private GameObject[] _objects;

		private void Awake()
		{
			SetSprite(null);
		}

		/// <summary>
		/// A null sprite deactivates this GameObject and every companion object.
		/// </summary>
		public override void SetSprite(Sprite sprite)
		{
			var enable = sprite != null;
			gameObject.SetActive(enable);

			_logoIcon.sprite = sprite;

			for (int i = 0; i < _objects.Length; i++)
			{
				_objects[i].SetActive(enable);
			}
		}
	}
}
