/*
 * Drives the banner from the game state's Status. When the status becomes Win, a coroutine polls
 * every 0.3 until the video is prepared and the reshow time has passed, then starts the banner.
 * When the status becomes Play, the banner is stopped after 0.75 if the status is still Play. Each
 * status change cancels the coroutines started by the previous one. After _maxCountShowBeforeDelay
 * shows, new shows are blocked for MinutesToReshow minutes.
 */
using org.ElvoMex.Core;
using System;
using System.Collections;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace SolreTec.Common.GameComponents.MovieBanner
{
    public class AdBannerViewRocket : AdBannerView
    {
        private const int MinutesToReshow = 10;
        
        [SerializeField] private int _maxCountShowBeforeDelay = 3;
        
        /// <summary>
        /// The last status handled, so repeated notifications with the same status are ignored; a
        /// first status equal to the enum's default value is ignored too.
        /// </summary>
        private PEventGameState _gameStatusLast;
        
        private int _showCount;
        private DateTime _nextShowTimeAvailable;
        
        private SolreTec.Common.Internal.Middleware.MwGameState State =>
            Model.Get<SolreTec.Common.Internal.Middleware.MwGameState>("State");

        protected override void StartThis()
        {
            base.StartThis();

            // Setting this to the current time lets the first show happen without a delay.
            _nextShowTimeAvailable = DateTime.Now;
            AutoBind("OnStateChanged", OnStateChanged);   
        }
        
        private void OnStateChanged()
        {
            var state = State;
            if (state == null)
            {
                return;
            }

            if (_gameStatusLast == state.Status)
            {
                return;
            }

            _gameStatusLast = state.Status;

            switch (state.Status)
            {
                case PEventGameState.Play:
                    // Cancels a pending Win poll, so a banner cannot start after play has resumed.
                    StopAllCoroutines();
                    StartCoroutine(Stop());
                    break;
                case PEventGameState.Win:
                    StopAllCoroutines();
                    StartCoroutine(PlayWhenPrepared());
                    break;
            }
        }

        private IEnumerator PlayWhenPrepared()
        {
            // to be sure
            if (!VideoPlayer.isPrepared)
            {
                VideoPlayer.Prepare();
            }
            
            while (true)
            {
                // Stops polling once the status has left Win.
                if (State.Status != PEventGameState.Win)
                {
                    yield break;
                }

                if (VideoPlayer.isPrepared && DateTime.Now > _nextShowTimeAvailable)
                {
                    Log.Info("PLAY AD BANNER");
                    StartBanner();
                    _showCount++;
                    // Example: with a limit of 3, the third show blocks further shows for 10
                    // minutes and resets the count.
                    if (_showCount >= _maxCountShowBeforeDelay)
                    {
                        _nextShowTimeAvailable = DateTime.Now.AddMinutes(MinutesToReshow);
                        _showCount = 0;
                    }

                    yield break;
                }

                yield return new WaitForSeconds(0.3f);
            }
        }
        
        private IEnumerator Stop()
        {
            // The stop is delayed by 0.75 and then checked again, so a quick return to another
            // status keeps the banner running.
            yield return new WaitForSeconds(0.75f);

            if (State.Status != PEventGameState.Play)
            {
                yield break;
            }

            StopBanner();
        }
    }
}
