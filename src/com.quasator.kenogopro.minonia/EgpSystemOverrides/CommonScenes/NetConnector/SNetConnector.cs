/*
 * Drives the network setup screens as states, each showing one window flag while it is active.
 * Init checks the connection and either opens the "LauncherPin" scene or offers a choice between a
 * cable link and WiFi. The WiFi path scans networks into "WifiList", lets the user pick one, sends
 * the password and then keeps checking until the connection reports ok. The states share model
 * keys such as NetSelectedWifi, WifiPassword, NetLoading and NetErrorMessage, and each API result
 * is observed on the main thread before the model or the state is touched.
 */
using org.ElvoMex.Core.Attributes;
using org.ElvoMex.Core.Common.States.FSMStates;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.SceneService;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Commons;
using org.ElvoMex.Tools.Lists;
using org.ElvoMex.Plugin.Pro.Settings;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using System.Linq;
using UniRx;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Plugin.Language;

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector
{
    /// <summary>
    /// List row that shows one network's SSID. When pressed, it invokes OnClickWifi on the FSM with
    /// that network, which SNetSelectWifi handles.
    /// </summary>
    public class WifiItem : MonoBehaviourTool, IPoolableItem<WiFiNetwork>, IPointerDownHandler
    {
        [SerializeField] private TMP_Text _wifiName;
        private WiFiNetwork _data;
        public GameObject GameObject => gameObject;
        public void SetData(WiFiNetwork data, int index)
        {
            _data = data;
            _wifiName.text = data.SSID;
        }
        public void OnPointerDown(PointerEventData eventData) => Fsm.Invoke("OnClickWifi", _data);
    }
    
    public class WifiList : ItemsListPoolReactive<WifiItem, WiFiNetwork>
    {
        /// <summary>
        /// Binds the pooled list to the same model key that the scan callbacks write.
        /// </summary>
        protected override string Field => "WifiList";
    }
}

namespace SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States
{
    /// <summary>
    /// Base for the setup states. Entering sets the model flag named by WindowName to true and
    /// leaving sets it to false, so each window is visible only while its state is active.
    /// </summary>
    public abstract class SNetBaseWindow : FSMState
    {
        public abstract string WindowName { get; }
        public SNetBaseWindow()
        {
            AddEnter(OpenWindow);
            AddExit(CloseWindow);
        }
        protected void OpenWindow() => Model.Set(WindowName, true);
        protected void CloseWindow() => Model.Set(WindowName, false);
    }

    public class SNetCheckWifiConnect : SNetBaseWindow
    {
        public override string StateName => "CheckWifiConnect";
        public override string WindowName => "NetCheckWifiConnect";
        
        public SNetCheckWifiConnect()
        {
            // CheckConnect is registered as a loop callback, and each run issues a new connection
            // check.
            AddLoop(CheckConnect, 1);
            Bind<string>("OnBtn", OnBtn);
        }
        
        void CheckConnect()
        {
            WiFiApiClient.Instance.CheckConnection()
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Status is compared case-insensitively, so "OK" also counts. A non-ok result
                    // leaves the state unchanged, and a failure only shows the WiFi connect error.
                    if (res.status.ToLower() == "ok")
                    {
                        SceneLogger.ChangeScene("LauncherPin");
                    }
                }, err =>
                {
                    Log.Error(err);
                    Model.Set("NetErrorMessage", Text.Get("app.net.error.connect_wifi"));
                });
        }

        void OnBtn(string btn)
        {
            // Back returns to password entry; NetSelectedWifi is left as it was.
            if (btn == "Back") Parent.Change("ConnectWifi");
        }
    }
    
    public class SNetConnectChoose : SNetBaseWindow
    {
        public override string StateName => "ConnectChoose";
        public override string WindowName => "NetConnectChoose";

        public SNetConnectChoose()
        {
            Bind<string>("OnBtn", OnBtn);
        }
        void OnBtn(string btn)
        {
            switch (btn)
            {
                case "Link":
                    Parent.Change("ConnectLink");
                    break;
                case "Wifi":
                    // WiFi goes through a scan first, so the selection screen opens with a fresh
                    // list.
                    GetWiFiListAndNextState();
                    break;
            }
        }
        
        public void GetWiFiListAndNextState()
        {
            // NetLoading is cleared on both success and failure. On failure the state stays here
            // and shows the raw error message.
            Model.Set("NetLoading", true);
            WiFiApiClient.Instance.ScanWiFiNetworks()
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Strongest networks come first; for example, strengths 40, 80 and 60 are
                    // listed as 80, 60, 40.
                    Model.Set("WifiList", res
                        .OrderByDescending(r => r.SignalStrength)
                        .ToList());
                    Model.Set("NetLoading", false);
                    Parent.Change("SelectWifi");
                }, err =>
                {
                    Log.Error(err);
                    Model.Set("NetErrorMessage", err.Message);
                    Model.Set("NetLoading",false);
                });
        }
    }
    
    
    public class SNetConnectLink : SNetBaseWindow
    {
        public override string StateName => "ConnectLink";
        public override string WindowName => "NetConnectLink";
        
        public SNetConnectLink()
        {
            AddLoop(CheckConnect, 1);
            Bind<string>("OnBtn", OnBtn);
        }
        
        void CheckConnect()
        {
            WiFiApiClient.Instance.CheckConnection()
                .ObserveOnMainThread()
                .Subscribe((res) =>
                {
                    // Same check as the WiFi path, but with the link-specific error text.
                    if (res.status.ToLower() == "ok")
                    {
                        SceneLogger.ChangeScene("LauncherPin");
                    }
                }, (err) =>
                {
                    Log.Error(err);
                    Model.Set("NetErrorMessage",  Text.Get("app.net.error.connect_link"));
                });
        }
        void OnBtn(string btn)
        {
            if (btn == "Back") Parent.Change("ConnectChoose");
        }
    }

    public class SNetConnectWifi : SNetBaseWindow
    {
        public override string StateName => "ConnectWifi";
        public override string WindowName => "NetConnectWifi";

        public SNetConnectWifi()
        {
            AddEnter(EnterThis);
            Bind<string>("OnBtn", OnBtn);
        }

        private void EnterThis()
        {
            // The password field is enabled and selected only when the on-screen keyboard is not
            // in use. The password is cleared on every entry.
            if (!Model.GetBool("ScreenKeyboardEnabled")) EnableInputField();
            Model.Set("WifiPassword", "");
        }

        public WiFiNetwork SelectedWifi
        {
            get => Model.Get<WiFiNetwork>("NetSelectedWifi", null);
            set => Model.Set("NetSelectedWifi", value);
        }
        
        void OnBtn(string btn)
        {
            switch (btn)
            {
                case "Back":
                    Parent.Change("SelectWifi");
                    break;
                
                case "Connect":
                // The Connect button and the enter key both submit the password.
                case "EnterKey":
                    ConnectToWifi();
                    break;
                
                case "ScreenKeyboard":
                    // The on-screen keyboard and the password input field are enabled in turn, and
                    // CloseKeys switches back.
                    Model.Set("ScreenKeyboardEnabled", true);
                    Model.Set("WifiPasswordEnable", false);
                    break;
                
                case "CloseKeys":
                    Model.Set("ScreenKeyboardEnabled", false);
                    EnableInputField();
                    break;
            }
        }
        
        void EnableInputField()
        {
            Model.Set("WifiPasswordEnable", true);
            Model.EventManager.Invoke("OnWifiPasswordSelect");
        }

        public void ConnectToWifi()
        {
            Model.Set("NetLoading", true);
            // Uses the network chosen in SNetSelectWifi and the text typed into WifiPassword.
            var req = new WiFiConnectRequest(SelectedWifi.SSID, Model.GetString("WifiPassword"));
            WiFiApiClient.Instance.ConnectToWiFi(req)
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // On success, moves on to polling the connection in CheckWifiConnect. On
                    // failure, stays here with an error so the user can retry.
                    Parent.Change("CheckWifiConnect");
                    Model.Set("NetLoading", false);
                }, err =>
                {
                    Model.Set("NetErrorMessage", Text.Get("app.net.error.connect_wifi"));
                    Model.Set("NetLoading",false);
                });
        }
    }
    
    public class SNetInit : SNetBaseWindow
    {
        public override string StateName => "Init";
        public override string WindowName => "NetInit";

        public SNetInit()
        {
            AddEnter(EnterThis);
        }

        void EnterThis()
        {
            WiFiApiClient.Instance.CheckConnection()
                .ObserveOnMainThread()
                .Subscribe((res) =>
                {
                    // Any status other than ok, and any request error, leads to the connection
                    // choice screen.
                    if (res.status.ToLower() == "ok")
                    {
                        SceneLogger.ChangeScene("LauncherPin");
                    }
                    else Parent.Change("ConnectChoose");
                }, (err) =>
                {
                    Log.Error(err);
                    Parent.Change("ConnectChoose");
                });
        }
    }

    public class SNetSelectWifi : SNetBaseWindow
    {
        public override string StateName => "SelectWifi";
        public override string WindowName => "NetSelectWifi";

        public SNetSelectWifi()
        {
            Bind<WiFiNetwork>("OnClickWifi", OnClickWifi);
            Bind<string>("OnBtn", OnBtn);
        }

        private void OnBtn(string btn)
        {
            switch (btn)
            {
                case "Back":
                    Parent.Change("ConnectChoose");
                    break;
                
                case "Refresh":
                    RefreshWiFiList();
                    break;
            }
        }

        void OnClickWifi(WiFiNetwork wiFiNetwork)
        {
            // Stores the clicked network for SNetConnectWifi and builds its localized password
            // prompt from the SSID.
            Model.Set("NetSelectedWifi", wiFiNetwork);
            Model.Set("WifiSelectedName",  Text.Get("app.net.enter_password", wiFiNetwork.SSID));
            Parent.Change("ConnectWifi");
        }
        
        public void RefreshWiFiList()
        {
            Model.Set("NetLoading", true);
            WiFiApiClient.Instance.ScanWiFiNetworks()
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // Same sort as the first scan, but the state stays on this screen.
                    Model.Set("WifiList", res
                        .OrderByDescending(r => r.SignalStrength)
                        .ToList());
                    Model.Set("NetLoading", false);
                }, err =>
                {
                    Log.Error(err);
                    Model.Set("NetErrorMessage", err.Message);
                    Model.Set("NetLoading",false);
                });
        }
    }
}
