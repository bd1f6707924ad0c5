/*
 * Runs the disconnected scene. On start it marks the device unavailable and asks GameClient to
 * reconnect, then keeps sending reconnect requests. A countdown message timer, a 15 second
 * watchdog and every failure path all lead into Request. Request resets the watchdog and sends
 * RequestReconnect. On a refused, failed or timed-out reply it schedules RetryRequest, which
 * reconnects after a wait and starts a new countdown. Consecutive duplicate-connection errors are
 * counted so that the disconnect message can switch to a duplicate warning.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using static org.ElvoMex.Core.Settings;
using SolreTec.Common.Internal.Client;
using org.ElvoMex.Tools;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    /// <summary>
    /// Class to handle Disconnect state and request Reconnect from system
    /// </summary>
    public abstract class ADisconnectMain : ACommonSceneMain
    {
        /// <summary>
        /// Null while a request is in flight, because Request clears it and RetryRequest recreates
        /// it, so the countdown only runs between attempts.
        /// </summary>
        SystemMessageTimer _timer;
        int _duplicateCount;
        /// <summary>
        /// Time of the last attempt, which the watchdog compares against.
        /// </summary>
        DateTime _connectingTime;

        protected int DuplicateCount => _duplicateCount;

        public ADisconnectMain()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
            // Handler registration gets a smaller delay argument (0.1) than the reconnect in
            // DelayedStart (0.2).
            AddOne(RegisterGameClientHandler, 0.1f);
            AddOne(DelayedStart, 0.2f);
            AddLoop(RefreshThis, 0.1f);
            AddLoop(CheckDisconnectProblem, 1);
            AddLoop(SetDisconnectMessage, 1);
        }

        void StartThis()
        {
            _connectingTime = DateTime.Now;
            _duplicateCount = 0;

            _timer = new SystemMessageTimer("app.common.disconnect", 5000, Request);
            SetDisconnectMessage();

            // Set false here; DisconnectMain.ApplyResponse sets it back to true on a normal
            // reconnect.
            Settings.Model.Set("DeviceAvailable", false);
        }

        void DelayedStart()
        {
            GameClient.Reconnect();
        }

        void RegisterGameClientHandler()
        {
            CreateGameClientHandler(Model);
        }

        void RefreshThis()
        {
            // Advances by 100 on each 0.1 loop tick, which matches the loop interval, so the 5000
            // budget works out to about five seconds before Request runs.
            _timer?.RefreshTimer(100);
        }

        void CheckDisconnectProblem()
        {
            var diff = DateTime.Now.Subtract(_connectingTime);
            // Request resets _connectingTime, so the watchdog fires at most once per 15 seconds
            // without a new attempt.
            if (diff.TotalSeconds >= 15)
            {
                Request();
            }
        }

        void OnDestroyThis()
        {
            // Cleared so that the text does not linger after this scene is gone.
            GlobalModel.Set("DisconnectMessage", "");
        }

        void RetryRequest()
        {
            Path = CPath.Create()
                .Wait(1)
                .Action(() =>
                {
                    try
                    {
                        GameClient.Reconnect();
                    }
                    catch (Exception exc)
                    {
                        Log.Error(exc);
                    }

                    // A fresh countdown with the retry text; when it runs out it calls Request
                    // again, which closes the loop.
                    _timer = new SystemMessageTimer("app.common.disconnect_retry", 5000, Request);
                });
        }

        void Request()
        {
            // Clearing the timer stops RefreshThis from firing a second Request for the same
            // attempt.
            _timer = null;

            _connectingTime = DateTime.Now;
            GlobalModel.Set("SystemMessage", Text.Get("app.common.connecting"));

            // Without a transport connection there is nothing to send, so go straight to the
            // delayed reconnect.
            if (!GameClient.Connected)
            {
                RetryRequest();
                return;
            }

            GameClient.ClientHandler.RequestReconnect()
                .ObserveOnMainThread()
                .Timeout(TimeSpan.FromSeconds(5))
                .Subscribe(res =>
                {
                    _duplicateCount = 0;
                    // The connection may have dropped while the reply was pending.
                    if (!GameClient.Connected)
                    {
                        RetryRequest();
                        return;
                    }

                    // False means the subclass refused the response, for example during
                    // maintenance, so keep retrying.
                    if (!ApplyResponse(res))
                    {
                        RetryRequest();
                    }
                },
                err =>
                {
                    if (err is ConnectionException exc)
                    {
                        // Only duplicate-connection results grow the count, and other connection
                        // results reset it. Non-connection errors, such as the 5 second timeout,
                        // leave it unchanged. Two duplicates in a row give 2.
                        _duplicateCount = exc.ResultConnection == PResult.DuplicateConnection ? DuplicateCount + 1 : 0;
                    }

                    RetryRequest();
                });
        }

        protected abstract bool ApplyResponse(MwResponse response);

        protected virtual void SetDisconnectMessage()
        {
            // At 2 or more consecutive duplicate errors the duplicate warning replaces the updater
            // message.
            string text = DuplicateCount >= 2 ? Text.Get("app.error.duplicate") : GlobalModel.GetString("UpdaterMessage");
            GlobalModel.Set("DisconnectMessage", text);
        }
    }
}
