/*
 * Shows a per-player popup and plays its open animation while "P{index}JackpotShow" is true in the
 * model. After timeAnim it plays the close animation, clears the flag and fades the canvas from 1
 * to 0 over three quarters of timeDisable. It deactivates the object once the full timeDisable has
 * passed.
 */
using System;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using UnityEngine;

namespace RocketGame.Popup
{
	public class PlayerScriptableAnimPopup: APlayerPopup
	{
		[SerializeField] private AxAnim openAnim;
		[SerializeField] private AxAnim closeAnim;
		[SerializeField] private CanvasGroup alphaEffect;

		[SerializeField] private float timeAnim;
		[SerializeField] private float timeDisable;

		[Space]
		[SerializeField] private GameObject _globalJPObjects;
		[SerializeField] private GameObject _regularJPObjects;

		public override void Show (string title, string value, int playerIndex)
		{
			base.Show(title,value,playerIndex);
			
			openAnim.Play();

			Model.Set($"P{playerIndex}JackpotShow", true);
			
			alphaEffect.alpha = 1;

			Path = CPath.Create()
				.Wait(timeAnim)
				.Action(() =>
				{
					closeAnim.Play();
					Model.Set($"P{playerIndex}JackpotShow", false);

					// The fade runs on its own path, so it finishes before the deactivation; with
					// timeDisable 2, the fade takes 1.5 s and the object turns off at 2 s.
					EasingPath.EasingLinear(CreateNewPath(false), timeDisable*0.75f, 1, 0,
						(f) =>
						{
							alphaEffect.alpha = f;
						});
				})
				.Wait(timeDisable)
				.Action(() =>
				{
					gameObject.SetActive(false);
				});
		}
	}
}
