using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Binders;
using org.ElvoMex.Tools.Texts;
using SolreTec.Common.GameComponents.HomePlay;
using SolreTec.Common.GameComponents.Logo;
using SolreTec.Common.GameComponents.MovieBanner;
using SolreTec.Common.CylarelPrefabs;
using SolreTec.Common.SystemSrc;
using SolreTec.Common.SystemSrc.CommonScenes;
using SolreTec.Common.SystemSrc.CommonScenes.NetConnector;
using SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings;
using TMPro;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        public const string NetConnector = "NetConnector";

        // The networks that the Wi-Fi agent stand-in sees in a run (--wifi_agent).
        public static readonly Servers.WifiAgent.Network[] AgentNetworks =
        {
            new Servers.WifiAgent.Network { SSID = "Cabinet-Hall", SignalStrength = 80, Security = "WPA2", BSSID = "02:00:00:00:00:01", Password = "hall2024" },
            new Servers.WifiAgent.Network { SSID = "Office", SignalStrength = 45, Security = "WPA2", BSSID = "02:00:00:00:00:02", Password = "office" },
            new Servers.WifiAgent.Network { SSID = "Guest", SignalStrength = 60, Security = "Open", BSSID = "02:00:00:00:00:03", Password = "" },
        };

        // The first scene: applies the saved screen settings (or shows the settings window), then the launcher.
        private static void BuildScreenSettings()
        {
            Add<FpsTest>("FpsTest");
            var main = Add<MainFsmScreenSettings>("ScreenSettingsMain");
            Add<SolreTec.Common.Device.DevicePlatformSelector>("DevicePlatformSelector");
            Set(main, "_autoSelectQuality", true);
            Set(main, "_testFpsKey", "FpsTestDone");
            Add<FpsTracker>("FpsTracker");
            var click = Add<ClickEventInvoker>("ClickArea");
            var keys = Add<KeyButtons>("Keys");
            keys.Buttons = new Dictionary<KeyCode, string>
            {
                { KeyCode.W, "WindowMode" }, { KeyCode.M, "MusicMode" }, { KeyCode.G, "GPUCulling" },
                { KeyCode.D, "DisplaySettings" }, { KeyCode.Return, "Play" }, { KeyCode.Escape, "Close" },
            };
            keys.Click = () => click;
            // The window's resolution and quality lists (the state's "{name}Options/Index"; the chosen one is the
            // model's "ResolutionsValue" and "QualityIndex"), moved in with the arrow keys, and its switches' titles.
            var resolutions = Dropdown("Resolutions", main.transform);
            var quality = Dropdown("Quality", main.transform);
            keys.Steps = new Dictionary<KeyCode, (TMP_Dropdown, int)>
            {
                { KeyCode.UpArrow, (resolutions, -1) }, { KeyCode.DownArrow, (resolutions, 1) },
                { KeyCode.LeftArrow, (quality, -1) }, { KeyCode.RightArrow, (quality, 1) },
            };
            Bound("Switches", main.transform, "{WindowModeTitle}, {MusicModeTitle}, {GPUCullingTitle}", "WindowModeTitle", "MusicModeTitle", "GPUCullingTitle");
            DisplaySettingsWindow(main.transform);
            SystemObjects();
        }

        // The display-settings window, open while the state's "DisplaySettingsWindow" is set: the main and second
        // display lists (the state's "{name}Options/Index"), the second one only while "SecondDisplayEnable" is on.
        private static void DisplaySettingsWindow(Transform parent)
        {
            var content = Window("DisplaySettings", parent, "DisplaySettingsWindow");
            var lists = new[] { "MainDisplay", "SecondDisplay" }.Select(name => Dropdown(name, content)).ToList();
            var second = Add<UIVisibilitySelectBind>("SecondDisplayEnable", content);
            second.Scope = Scope.Global;
            Set(Set(second, "_field", "SecondDisplayEnable"), "_objects", new List<GameObject> { lists[1].gameObject });
        }

        // A window whose content is shown while the field of the model (of the scope's) is set.
        private static Transform Window(string name, Transform parent, string field, Scope scope = Scope.Model)
        {
            var window = Add<UIVisibilitySelectBind>(name, parent);
            window.Scope = scope;
            var content = Obj("Window", window.transform);
            Set(Set(Set(window, "_field", field), "_defaultValue", false), "_objects", new List<GameObject> { content });
            return content.transform;
        }

        // A list bound to the model's "{field}Options/Index", its caption showing the chosen option.
        private static TMP_Dropdown Dropdown(string field, Transform parent)
        {
            var list = Set(Add<DropdownDataBind>(field, parent), "_field", field).GetComponent<TMP_Dropdown>();
            list.captionText = Add<TextMeshProUGUI>("Caption", list.transform);
            return list;
        }

        private static void BuildWrongLauncher()
        {
            Add<WrongLauncherMain>("WrongLauncherMain");
        }

        // The launcher: waits for the server and shows the device PIN, or goes on to the game.
        private static void BuildLauncher()
        {
            SystemPrefabs(EGamePrefabType.GameClientRegister);
            var main = Add<LauncherMain>("LauncherMain");
            Set(main, "_tError", Add<TextMeshProUGUI>("Message", main.transform));
            Set(main, "_systemMessage", Obj("SystemMessage", main.transform));
            var pin = Obj("PinBorder", main.transform);
            Set(main, "_pinBorder", pin);
            Bound("Pin", pin.transform, "PIN {PinCode}", "PinCode");
        }

        // The disconnect scene: why, the countdown, the reconnect.
        private static void BuildDisconnect()
        {
            var main = Add<DisconnectMain>("DisconnectMain");
            Bound("DisconnectMessage", main.transform, "{DisconnectMessage}", "DisconnectMessage").Scope = Scope.Global;
            Bound("SystemMessage", main.transform, "{SystemMessage}", "SystemMessage").Scope = Scope.Global;
        }

        // The Wi-Fi scene: a window per state (shown while the state's flag, its WindowName, is set) holding the
        // agent's networks, the password prompt and the state's messages. Started in place of the first scene
        // (--wifi), it also holds the first scene's device selector and system objects.
        private static void BuildNetConnector()
        {
            var main = Add<NetConnectorMain>("NetConnectorMain");
            Add<WiFiApiClient>("WiFiApiClient");
            var windows = new[] { "NetInit", "NetConnectChoose", "NetSelectWifi", "NetConnectWifi", "NetCheckWifiConnect", "NetConnectLink" }
                .ToDictionary(field => field, field => Window(field, main.transform, field));
            // Every state but Init sets the error message.
            foreach (var field in windows.Keys.Where(field => field != "NetInit"))
            {
                Bound("NetErrorMessage", windows[field], "{NetErrorMessage}", "NetErrorMessage");
            }
            var item = Add<WifiItem>("WifiItem", main.transform);
            Set(item, "_wifiName", item.gameObject.AddComponent<TextMeshProUGUI>());
            item.gameObject.SetActive(false);
            var list = Add<WifiList>("WifiList", main.transform);
            Set(list, "itemPrefab", item.gameObject);
            Set(list, "parent", windows["NetSelectWifi"]);
            Bound("WifiSelectedName", windows["NetConnectWifi"], "{WifiSelectedName}", "WifiSelectedName");
            // The loading sign (blank art), shown while the agent answers a scan or a connect.
            Window("NetLoading", main.transform, "NetLoading").gameObject.AddComponent<UnityEngine.UI.Image>();
            Add<SolreTec.Common.Device.DevicePlatformSelector>("DevicePlatformSelector");
            SystemObjects();
            var keys = Add<KeyButtons>("Keys");
            keys.Buttons = new Dictionary<KeyCode, string>
            {
                { KeyCode.W, "Wifi" }, { KeyCode.L, "Link" }, { KeyCode.R, "Refresh" }, { KeyCode.Escape, "Back" },
            };
            keys.PasswordState = "ConnectWifi";
            keys.Items = () => list.GetListUI.Where(i => i.GameObject.activeSelf).ToList<UnityEngine.EventSystems.IPointerDownHandler>();
        }

        // The operator's branding, as the game scenes hold it: logo items, the ad banner and the HomePlay QR code.
        public static void Branding(Transform parent)
        {
            var logos = Add<LogoUpdater>("LogoUpdater", parent);
            logos.logoImages.Add(Add<LogoItem>("Logo", parent));
            var sized = Ui<LogoItemSized>("LogoSized", parent);
            Set(Set(sized, "_rect", sized.transform), "_startHeight", 60f);
            logos.logoImages.Add(sized);
            Ui<SolreTec.Common.GameComponents.CylarelLogo.CylarelLogo>("CylarelLogo", parent);
            var movies = Add<AdMovieUpdater>("AdMovieUpdater", parent);
            var banner = Add<AdBannerViewRocket>("AdBanner", parent);
            Set(movies, "_moviePlayers", new List<AMoviePlayer> { banner });
            // The banner's content fades in at the start and out at the stop; a fader flashes over each replay.
            var bannerContent = Obj("Content", banner.transform, typeof(CanvasGroup));
            var fader = Obj("Fader", bannerContent.transform, typeof(CanvasGroup));
            Set(banner, "_content", bannerContent);
            var show = Set(Set(Blend<AxAnimBlendCanvasGroup>(banner, "_showAnim", 0.3f, bannerContent), "_reverseOnStop", true), "_timeOnStop", 0.3f);
            var flash = Set(Blend<AxAnimBlendCanvasGroup>(banner, "_fader", 0.3f, fader), "blend", new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0)));
            foreach (var anim in new[] { show, flash })
            {
                anim.GetComponent<CanvasGroup>().alpha = 0;
                Set(Set(Set(anim, "_canvasGroup", anim.GetComponent<CanvasGroup>()), "_end", 1f), "playOnEnable", false);
            }
            var homePlay = Add<HomePlayBanner>("HomePlayBanner", parent);
            homePlay.Scope = Scope.Global;
            var content = Obj("HomePlayContent", homePlay.transform);
            Set(homePlay, "_homePlayContent", content);
            Set(homePlay, "_rawImageQr", Add<UnityEngine.UI.RawImage>("Qr", content.transform));
        }

        // A text that shows model fields, as the scenes' text binders do.
        private static TextDataBindPro Bound(string name, Transform parent, string format, params string[] fields)
        {
            var go = Obj(name, parent);
            go.AddComponent<TextMeshProUGUI>();
            var text = go.AddComponent<TextDataBindPro>();
            text.Format = format;
            Set(text, "_fieldNames", fields);
            return text;
        }
    }
}
