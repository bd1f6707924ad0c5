/*
 * Downloads an image from the "LogoUrl" setting and shows it on every item in logoImages.
 * StateThis runs once at start: it applies the current URL right away and then binds to
 * "OnLogoUrlChanged", so later changes run the same path. An empty URL clears all items with a
 * null sprite. Otherwise a coroutine wrapped in a UniRx observable fetches the texture and turns
 * it into a sprite. Failures are logged and retried with a one-second delay, and the result is
 * handed to SetLogo on the main thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using org.ElvoMex.Core;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.GameComponents.Logo
{
	public class LogoUpdater : Binder
	{
		private string LogoUrl => Settings.Model.GetString("LogoUrl");

		public List<ALogoItem> logoImages = new List<ALogoItem>();
		
		private Sprite _cachedLogo;

		public LogoUpdater()
		{
			AddStart(StateThis);
		}

		private void StateThis()
		{
			OnLogoUrlChanged();
			AutoBind("OnLogoUrlChanged", OnLogoUrlChanged);
		}

		private void OnLogoUrlChanged()
		{
			// With no logo items there is nothing to update, so the method returns before the URL
			// is even read.
			if (logoImages.Count == 0)
			{
				return;
			}

			if (string.IsNullOrEmpty(LogoUrl))
			{
				SetLogo(null);
				return;
			}

			UpdateLogo(LogoUrl);
		}

		private IEnumerator DownloadImageFromURL(string url, IObserver<Sprite> observer)
		{
			UnityWebRequest request = UnityWebRequestTexture.GetTexture(url);
			yield return request.SendWebRequest();

			if (request.result == UnityWebRequest.Result.Success)
			{
				var downloadedImage = DownloadHandlerTexture.GetContent(request);
				// The sprite covers the whole downloaded texture, and its pivot is Vector2.zero,
				// which is the bottom-left corner.
				var sprite = Sprite.Create(downloadedImage, new Rect(0, 0, downloadedImage.width, downloadedImage.height), Vector2.zero);
                
				observer.OnNext(sprite);
				observer.OnCompleted();
			}
			else
			{
				Debug.LogError(request.error);
				// The failure goes to the observer so that OnErrorRetry in UpdateLogo can run the
				// coroutine again.
				observer.OnError(new Exception(request.error));
			}
		}

		protected virtual void UpdateLogo(string url)
		{
			Log.Debug("Load LOGO from " + url);
			
			Observable
				.FromCoroutine<Sprite>((observer, cancel) => DownloadImageFromURL(url, observer))
				.OnErrorRetry((Exception ex) => { Log.Error(ex); }, 3, TimeSpan.FromSeconds(1))
				.ObserveOnMainThread().Subscribe(
					SetLogo
				);
		}

		private void SetLogo(Sprite logoSprite)
		{
			// Null entries, such as unassigned or destroyed list slots, are skipped.
			logoImages.ForEach((logo) =>
			{
				if (logo != null)
				{
					logo.SetSprite(logoSprite);
				}
			});
		}
	}
}
