/*
 * Keeps a local copy of the video at the "VideoUrl" setting in a cache folder and sends its file
 * path to the movie players. The check runs on "OnVideoUrlChanged" and on a loop with an interval
 * of 60. An empty URL sends null. A cache file that is missing or more than 24 hours old is
 * downloaded again. Otherwise a HEAD request compares the server's Content-Length with the file
 * size and downloads again on a mismatch. _processing stops requests from overlapping, and
 * _lastVideoDownloadUrl skips the whole check once a URL has been delivered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Internal;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdMovieUpdater : Binder
    {
		/// <summary>
		/// Subfolder of Application.persistentDataPath that holds the downloaded banner files.
		/// </summary>
		private const string VideoFolder = "AdBannersCache";
        
        private string VideoUrl => Settings.Model.GetString("VideoUrl");
        private string _videoPathFolder;
        private string _lastVideoDownloadUrl;
        private bool _processing;
        
        [SerializeField] private List<AMoviePlayer> _moviePlayers = new List<AMoviePlayer>();

        public AdMovieUpdater()
        {
            AddStart(StartThis);
            AddLoop(OnVideoUrlChanged, 60f);
        }

        protected virtual void StartThis()
        {
            _videoPathFolder = System.IO.Path.Combine(Application.persistentDataPath, VideoFolder);
            AutoBind("OnVideoUrlChanged", OnVideoUrlChanged);
        }

        private void OnVideoUrlChanged()
        {
            // The check is skipped when there are no players, when a request is still running, or
            // when this URL was already delivered. While VideoUrl stays the same after delivery,
            // every later call returns here.
            if (_moviePlayers.Count == 0 || _processing || _lastVideoDownloadUrl == VideoUrl)
            {
                return;
            }

            if (string.IsNullOrEmpty(VideoUrl))
            {
                // An empty URL still counts as delivered, so the players are cleared only once
                // until the setting changes.
                SetVideo(null, VideoUrl);
                return;
            }

            if (IsVideoOutdated(VideoUrl))
            {
                UpdateVideo(VideoUrl);
                return;
            }

            // Reaching this line means the cache file exists and is less than 24 hours old, so
            // only its size is checked against the server.
            if (DataSaver.IsExists(GetVideoCachePath(VideoUrl)))
            {
                CheckSizeAndDownload(VideoUrl);
            }
            else
            {
                SetVideo(GetVideoCachePath(VideoUrl), VideoUrl);
            }
        }

        private bool IsVideoOutdated(string url)
        {
            if (!DataSaver.IsExists(GetVideoCachePath(url)))
                return true;

            // The file's last write time is used as the download time. Example: a file written 25
            // hours ago gives 25 > 24, so it is downloaded again.
            TimeSpan timeSinceLastDownload = (DateTime.UtcNow - File.GetLastWriteTimeUtc(GetVideoCachePath(url)));
            return timeSinceLastDownload.TotalHours > 24f;
        }

        private IEnumerator DownloadVideo(string url, IObserver<string> observer)
        {
            yield return new WaitForSeconds(1f);
            UnityWebRequest request = UnityWebRequest.Get(url);
            // DownloadHandlerFile streams the response straight into the cache path instead of
            // holding it in memory.
            request.downloadHandler = new DownloadHandlerFile(GetVideoCachePath(url));
            Log.Info("Start download ad banner " + url);
            yield return request.SendWebRequest();

            Log.Info($"Load done {url} {request.result}");
            if (request.result == UnityWebRequest.Result.Success)
            {
                observer.OnNext(GetVideoCachePath(url));
                observer.OnCompleted();
            }
            else
            {
                Log.Error(request.error);
                observer.OnError(new Exception(request.error));
            }
        }

        private void CheckSizeAndDownload(string url)
        {
            if (_processing)
            {
                return;
            }
            
            _processing = true;
            
            Observable.FromCoroutine<long>((observer, cancel) => GetDownloadSize(url, observer, cancel)).ObserveOnMainThread().Subscribe(
                res =>
                {
                    // The flag is cleared on both success and error, so a later call can start a
                    // new request.
                    _processing = false;
                    Log.Info($"banner have size = {res}");
                    if (CheckSameSize(GetVideoCachePath(url), res))
                    {
                        SetVideo(GetVideoCachePath(url), url);
                    }
                    else
                    {
                        UpdateVideo(url);
                    }
                },
                err =>
                {
                    _processing = false;
                    Log.Error(err);
                });
        }

        private bool CheckSameSize(string path, long size)
        {
            // A size of 0, which is what a missing Content-Length header produces, never matches,
            // so that case leads to a download.
            return DataSaver.IsExists(path) && new FileInfo(path).Length == size && size != 0;
        }

        private void UpdateVideo(string url)
        {
            Log.Info("Load VIDEO from " + url);
            // This sets the flag without checking it; callers check _processing first.
            _processing = true;

            Observable
                .FromCoroutine<string>((observer, cancel) => DownloadVideo(url, observer))
				.OnErrorRetry((Exception ex) => { Log.Error(ex); }, 3, TimeSpan.FromSeconds(1))
                .ObserveOnMainThread().Subscribe(
                 res =>
                 {
                     _processing = false;
                     SetVideo(res, url);
                 },
                err =>
                {
                    // Once the retries are used up the flag is cleared but no URL is recorded, so
                    // the next loop tick tries again.
                    _processing = false;
                });
        }

        private IEnumerator GetDownloadSize(string url, IObserver<long> observer, System.Threading.CancellationToken cancellationToken)
        {
            UnityWebRequest request = UnityWebRequest.Head(url);
            // The timeout is 5 seconds.
            request.timeout = 5;
            // The send operation is not yielded on directly; instead isDone is polled once per
            // frame.
            request.SendWebRequest();

            while (!request.isDone)
            {
                yield return null;
            }

            if (request.result == UnityWebRequest.Result.Success)
            {
                var res = request.GetResponseHeader("Content-Length");
                Log.Info("Get size banner " + res);
                // A missing or empty Content-Length header is reported as size 0.
                observer.OnNext(string.IsNullOrEmpty(res) ? 0 : long.Parse(res));
                observer.OnCompleted();
            }
            else
            {
                observer.OnError(new Exception("Error download " + request.error));
            }
        }

        private void SetVideo(string videoPath, string url)
        {
            Log.Info("Last banner = " + url);
            // Recording the URL makes OnVideoUrlChanged return at its first guard until VideoUrl
            // changes.
            _lastVideoDownloadUrl = url;

            _moviePlayers.ForEach(player =>
            {
                if (player != null)
                {
					player.SetMoviePath(videoPath);
                }
			});
		}

        private string GetVideoCachePath(string videoUrl)
        {
            // The file name comes from the last path segment, then from the text after the last
            // '='. Example: "a/b/get?file=promo.mp4" gives "promo.mp4".
            var slugs = videoUrl.Split("/");
            slugs = slugs.Last().Split("=");
            var fileName = System.IO.Path.GetFileName(slugs.Last());
            var folder = System.IO.Path.GetFullPath(_videoPathFolder);
            var path = System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, fileName));
            // GetFullPath resolves any ".." parts, and a result that does not lie inside the cache
            // folder throws ArgumentException.
            if (!path.StartsWith(folder.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new ArgumentException("Invalid video file name in url " + videoUrl);
            }

            return path;
        }
    }
}
