/*
 * Plays a video banner several times in a row, then hides it. SetMoviePath points the VideoPlayer
 * at a new file and prepares it, and the prepareCompleted handler stores the clip length.
 * StartBanner uses that length to build one CPath sequence: the show animation plays after 0.1,
 * each repeat fades and restarts the clip just before it ends, and the banner stops near the end
 * of the last play. The content is hidden at start.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.Video;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdBannerView : AMoviePlayer
    {
        [SerializeField] private org.ElvoMex.Tools.Anims.AnimCore.AxAnim _showAnim;
        [SerializeField] private org.ElvoMex.Tools.Anims.AnimCore.AxAnim _fader;
        [SerializeField] private GameObject _content;
        [SerializeField] private VideoPlayer _videoPlayer;
        [SerializeField] private int _countPlay = 5;

        [SerializeField] private float _timeFaderMax = 0.15f;
        [SerializeField] private float _timeToStopAfterLastShow = 0.3f;

        protected VideoPlayer VideoPlayer => _videoPlayer;
        protected string MoviePath => _moviePath;

        private double _videoDuration;
        private string _moviePath;

        public AdBannerView()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        protected virtual void StartThis()
        {
            _videoPlayer.prepareCompleted += OnVideoPrepared;
            DisableBanner();
        }

        protected virtual void OnDestroyThis()
        {
            _videoPlayer.prepareCompleted -= OnVideoPrepared;
        }

        public void StartBanner()
        {
            Log.Info("Play ad banner = " + _moviePath);       
            _content.SetActive(true);
            ReplayVideo();

            Path = CPath.Create().Wait(0.1f)
                .Action(() =>
                {
                    _showAnim.Play();
                });
           
            // This loop builds _countPlay - 1 replays. Example: with 5 plays and a 10-second clip,
            // four cycles each wait 9.85, run the fader, wait 0.15 and restart the video.
            for (int i = 0; i < _countPlay - 1; i++)
            {
                Path.Wait((float)_videoDuration - _timeFaderMax).Action(_fader.Play).Wait(_timeFaderMax)
                    .Action(ReplayVideo);
            }

            // After the last play, the path waits the clip length minus _timeToStopAfterLastShow;
            // in the example above that is 9.7.
            Path.Wait((float)_videoDuration - _timeToStopAfterLastShow);
            // StopBanner appends to the same Path, so its stop animation and hide run after the
            // waits queued above, not immediately.
            StopBanner();
        }

        public override void SetMoviePath(string path)
        {
            // Re-sending the same path does nothing, so the video is not prepared again.
            if (_moviePath == path)
            {
                return;
            }
            
            _moviePath = path;
            _videoPlayer.url = _moviePath;
            _videoPlayer.Prepare();
        }

        public void ReplayVideo()
        {
            _videoPlayer.Stop();
            // Setting the frame to 0 rewinds the clip, so Play starts from the beginning.
            _videoPlayer.frame = 0;
            _videoPlayer.Play();
        }

        public void StopBanner()
        {
            Path?.Action(_showAnim.Stop).Wait(0.5f).Action(DisableBanner);
        }

        private void DisableBanner()
        {
            _videoPlayer.Stop();
            _videoPlayer.frame = 0;
            _content.SetActive(false);
        }

        private void OnVideoPrepared(VideoPlayer vp)
        {
            // The clip length in seconds, which StartBanner needs for its timing; it stays 0 until
            // a prepare has completed.
            _videoDuration = vp.length;
        }
    }
}
