/*
 * Launcher scene that polls the server for a device pin. While connected it requests the pin,
 * shows it if one is set, and otherwise moves to the game-select scene. Two timestamps track
 * health. One, refreshed by successes and non-network errors, drives a 30 second connection-lost
 * message. The other, refreshed only by successful replies, lets a ping run only after more than
 * 10 seconds without one.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using ZalmeNo.Internal.Proto.Cylarel;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using UniRx;
using UnityEngine;
using org.ElvoMex.Tools;
using TMPro;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    /// <summary>
    /// Class for handle launcher state and get settings from game server
    /// </summary>
    public class LauncherMain : ACommonSceneMain
    {
        [SerializeField] TMP_Text _tError;
        [SerializeField] GameObject _systemMessage;
        [SerializeField] GameObject _pinBorder;

        /// <summary>
        /// Refreshed on success and on non-network errors; CheckTimeout measures the 30 seconds
        /// from here.
        /// </summary>
        DateTime _connectionSuccessLast;
        CPath _pathUpdatePing;
        /// <summary>
        /// Holds DateTime's default until the first successful reply, so the first ping check
        /// always passes.
        /// </summary>
        DateTime _lastTimeSuccessConnection;

        public LauncherMain()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
            AddUpdate(UpdateThis);
            AddOne(RegisterGameClientHandler, 0.1f);
            AddLoop(OnGetPinData, 2, 0.2f);
            AddLoop(CheckTimeout, 1);
        }

        void AwakeThis()
        {
            ShowPin(false);
            SetMessage(Text.Get("app.common.loading"), false);
            _connectionSuccessLast = DateTime.Now;
            // The first ping check comes after 15 seconds; UpdatePings then repeats every 20.
            _pathUpdatePing = CPath.Create()
                .Wait(15)
                .Action(UpdatePings);
        }

        void StartThis()
        {
            ShowPin(false);
        }

        void RegisterGameClientHandler()
        {
            CreateGameClientHandler(Model);
        }

        protected void UpdateThis()
        {
            _pathUpdatePing?.DoUpdate(Time.deltaTime);
        }

        void OnGetPinData()
        {
            if (!GameClient.Connected)
            {
                return;
            }

            GameClient.ClientHandler.RequestPin()
                .ObserveOnMainThread()
                .Subscribe((MwResponse res) =>
                    {
                        // The reply can arrive after the link dropped, and is ignored then.
                        if (!GameClient.Connected)
                        {
                            return;
                        }
                        
                        _lastTimeSuccessConnection = DateTime.Now;
                        SetSuccessConnectionTime();
                        try
                        {
                            if (res.Device?.Pin != null && !string.IsNullOrEmpty(res.Device.Pin.Pin))
                            {
                                // Shows the pin border, hides the error text and publishes PinCode
                                // for the view.
                                ShowPin(true);
                                Model.Set("PinCode", res.Device.Pin.Pin);
                            }
                            else
                            {
                                ShowPin(false);
                                SetMessage(Text.Get("app.common.loading"), false);
                                SceneLogger.ChangeScene(CommonUtils.SceneSelectGameLoad);
                            }
                        }
                        catch (Exception exc)
                        {
                            Log.Error(exc);
                        }
                    },
                    (Exception err) =>
                    {
                        Log.Error($"{err} {err.GetType()}");
                        // Timeouts and unresolved hosts do not refresh the success time, so
                        // CheckTimeout reports the loss once 30 seconds pass. Other errors count
                        // as the server being reachable. In both cases the connection-lost text is
                        // shown as an error.
                        if (err is TimeoutException || err is UniRx.WWWErrorException)
                        {
                            Log.Warn("Timeout or Cannot resolve destination host");
                        }
                        else
                        {
                            SetSuccessConnectionTime();
                            ShowPin(false);
                        }
                        
                        SetMessage(Text.Get("app.error.connection_lost"), true);
                    });
        }

        void CheckTimeout()
        {
            if (DateTime.Now.Subtract(_connectionSuccessLast).TotalSeconds > 30)
            {
                SetMessage(Text.Get("app.error.connection_lost"), true);
                ShowPin(false);
            }
        }

        void SetSuccessConnectionTime()
        {
            _connectionSuccessLast = DateTime.Now;
            // The stamp was just reset, so this check does not fire here.
            CheckTimeout();
        }

        void ShowPin(bool show)
        {
            // The pin border and the error text are never visible together.
            _pinBorder.SetActive(show);
            _tError.gameObject.SetActive(!show);
        }

        void SetMessage(string text, bool isError)
        {
            _tError.text = text;
            // The system message panel is shown only for errors, while the text is set either way.
            _systemMessage.SetActive(isError);
        }
        
        void UpdatePings()
        {
            if (_pathUpdatePing == null)
            {
                return;
            }

            // Pings only when no pin reply has succeeded for more than 10 seconds.
            if (DateTime.Now.Subtract(_lastTimeSuccessConnection).TotalSeconds > 10)
            {
                GameClient.UpdatePings(false, true);
            }
            _pathUpdatePing.Wait(20).Action(UpdatePings);
        }
    }
}
