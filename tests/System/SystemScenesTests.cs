/*
 * Boots the system scenes in a fresh engine and checks each against local fakes: FakeMainClient
 * for the main server, WifiAgent for the Wi-Fi API and LocalHttpServer for downloads. Boot resets
 * the engine, points PROGRAM_DATA_DIR at a new temp folder, sets the command line and registers
 * the scenes, with the game-load scene built as one empty GameObject. StepUntil advances frames
 * and polls a condition in game time or, for answers over HTTP, in wall-clock time. The tests then
 * read the active scene, the models and the components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools;
using Servers;
using SolreTec;
using SolreTec.Common.GameComponents.HomePlay;
using SolreTec.Common.GameComponents.Logo;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SystemSrc;
using SolreTec.Common.SystemSrc.CommonScenes;
using SolreTec.Common.SystemSrc.CommonScenes.NetConnector;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;
using ZXing;
using Scenes = global::Host.Scenes;

namespace Tests.SystemScenes
{
    [Collection("Engine")]
    public class SystemScenesTests
    {
        // The start's scenes with the given command line, in a data folder of the test's own; loads the scene.
        private static void Boot(string scene, params string[] args)
        {
            EngineHost.Reset();
            // A new folder per Boot, so one test's saved files are not seen by another.
            var dir = Path.Combine(Path.GetTempPath(), "system-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", dir);
            Settings.GlobalModel = new SimpleModel();
            // The command line is set before the scenes are registered and loaded.
            CommandLineArgs.SetArgs(args);
            Scenes.RegisterAll();
            EngineHost.RegisterScene(CommonUtils.SceneSelectGameLoad, () => new GameObject("Game"));
            // A null scene lets a test save files or set clients before it loads the first scene
            // itself.
            if (scene != null)
            {
                SceneManager.LoadScene(scene);
            }
        }

        // Steps frames until done, for the given game seconds (or real seconds, where an answer comes over the network).
        private static bool StepUntil(Func<bool> done, float seconds, float dt = 0.1f, bool realTime = false)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // In game time the loop runs about seconds / dt frames, 2 s at 0.1 gives 20; in real
            // time it runs until the clock passes end, however many frames that takes.
            for (var t = 0f; realTime ? DateTime.Now < end : t < seconds; t += dt)
            {
                // Checked before each step, so a condition already true returns without a frame.
                if (done())
                {
                    return true;
                }
                EngineHost.Step(dt);
                // Frames below 0.05 s, such as the 1/60 s of the FPS test, do not sleep; larger
                // ones give other threads 5 ms each.
                Thread.Sleep(dt < 0.05f ? 0 : 5);
            }
            // One last check after the final frame.
            return done();
        }

        private static string Active => SceneManager.GetActiveScene().name;

        [Fact]
        public void SavedScreenSettingsAreAppliedAndTheLauncherFollows()
        {
            Boot(null, "--launch");
            var saved = new SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings.ScreenSelectorSettings
            {
                Width = 1280, Height = 720, Quality = 1, BlockAutoQuality = true, Fullscreen = false
            };
            // Saved before the first scene loads, so the start applies 1280 by 720, quality 1 and
            // windowed mode, and the launcher follows.
            saved.SaveFile();
            SceneManager.LoadScene(Scenes.First);

            Assert.True(StepUntil(() => Active == "LauncherPin", 2));
            Assert.Equal(1280, Screen.width);
            Assert.Equal(720, Screen.height);
            Assert.Equal(1, QualitySettings.GetQualityLevel());
            Assert.Equal(1280, PlayerPrefs.GetInt("width"));
        }

        // The first scene's system prefab: the music (on by --sound 1) plays into the launcher, follows the audio
        // focus and the music setting.
        [Fact]
        public void MusicFromTheFirstSceneGoesOnAndFollowsTheFocusAndTheSetting()
        {
            // --sound 1 turns the music on from the first scene.
            Boot(Scenes.First, "--launch", "--sound", "1");
            Assert.True(StepUntil(() => Active == "LauncherPin", 2));
            var music = UnityEngine.Object.FindObjectOfType<SolreTec.Common.Tools.BgSound>().GetComponent<AudioSource>();
            Assert.True(StepUntil(() => music.isPlaying, 2));
            Settings.GlobalModel.Set("MuteMusicFocus", true);
            // Asserted without a frame, so the mute follows the model value as soon as it is set.
            Assert.True(music.mute);
            Settings.GlobalModel.Set("MuteMusicFocus", false);
            SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings.ScreenSettingsModel.Music = false;
            // Switching music off stops it at once; switching it back on needs frames to play
            // again.
            Assert.False(music.isPlaying);
            SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings.ScreenSettingsModel.Music = true;
            Assert.True(StepUntil(() => music.isPlaying, 2));
        }

        [Fact]
        public void FpsTestResultPicksTheQualityLevel()
        {
            // No settings file and no FPS test yet: the settings window opens on the FPS test.
            Boot(Scenes.First, "--launch", "--screen_settings");
            Assert.True(StepUntil(() => Settings.Fsm?.CurrentStateName == "FpsTest", 1));

            // 60 fps for the test's 20 s: at 50 fps and more the code picks level 3.
            Assert.True(StepUntil(() => Settings.Fsm.CurrentStateName == "Init", 25, 1f / 60));
            Assert.Equal(3, QualitySettings.GetQualityLevel());
            Assert.InRange(Settings.Model.Get<float>("AvgFps"), 59f, 61f);
            Assert.Equal(1, PlayerPrefs.GetInt("FpsTestDone"));
        }

        [Fact]
        public void LauncherShowsThePinWhileTheServerSendsOneAndThenGoesToTheGame()
        {
            Boot(null);
            // While answers carry a pin the launcher shows it; once they come back empty it moves
            // on to the game.
            var pin = FakeMainClient.Empty();
            pin.Device = new PDevice { Pin = new PDevicePin { Pin = "4821" } };
            var client = new FakeMainClient { Answer = _ => pin };
            GlobalModelFields.MainGameClient = client;
            SceneManager.LoadScene("LauncherPin");

            Assert.True(StepUntil(() => Settings.Model.GetString("PinCode") == "4821", 3));
            Assert.True(GameObject.Find("PinBorder").activeSelf);
            // The launcher sets the client's handler when it starts talking to the client.
            Assert.NotNull(client.ClientHandler);

            client.Answer = _ => FakeMainClient.Empty();
            Assert.True(StepUntil(() => Active == CommonUtils.SceneSelectGameLoad, 3));
        }

        [Fact]
        public void DisconnectSceneExplainsCountsDownAndReturnsToTheGameAfterReconnect()
        {
            Boot(null);
            var client = new FakeMainClient();
            GlobalModelFields.MainGameClient = client;
            // Maintenance and its message are set before the scene loads.
            Settings.GlobalModel.Set("Maintenance", true);
            Settings.GlobalModel.Set("MaintenanceMessage", "Maintenance until 10:00");
            SceneManager.LoadScene("Disconnect");
            // StepUntilText returns SystemMessage after waiting, so Contains checks the text
            // appeared within 1 s.
            Assert.Contains("reconnecting in", StepUntilText("reconnecting in", 1));

            // Under maintenance the answer is not taken: the scene stays and says why.
            Assert.False(StepUntil(() => Active != "Disconnect", 7));
            Assert.Equal("Maintenance until 10:00", Settings.GlobalModel.GetString("DisconnectMessage"));
            Assert.True(client.Reconnects > 0);

            Settings.GlobalModel.Set("Maintenance", false);
            // With maintenance off the message switches to retrying, and the game-load scene
            // follows within 7 s.
            Assert.Contains("retrying in", StepUntilText("retrying in", 7));
            Assert.True(StepUntil(() => Active == CommonUtils.SceneSelectGameLoad, 7));
            Assert.True(Settings.Model.GetBool("DeviceAvailable"));
        }

        private static string StepUntilText(string part, float seconds)
        {
            // A missing message is treated as empty.
            StepUntil(() => (Settings.GlobalModel.GetString("SystemMessage") ?? "").Contains(part), seconds);
            return Settings.GlobalModel.GetString("SystemMessage");
        }

        [Fact]
        public void WifiSceneListsTheAgentsNetworksAndConnectsToOne()
        {
            using var agent = new WifiAgent(new[]
            {
                new WifiAgent.Network { SSID = "Weak", SignalStrength = 20, Password = "a" },
                new WifiAgent.Network { SSID = "Hall", SignalStrength = 90, Password = "secret" },
            });
            // BaseUrl is static; the finally puts the default back so later tests do not reach
            // this agent.
            WiFiApiClient.BaseUrl = agent.Url + "/api/v1";
            try
            {
                Boot(Scenes.NetConnector);
                Assert.True(StepUntil(() => Settings.Fsm?.CurrentStateName == "ConnectChoose", 5, realTime: true));
                Settings.Fsm.Invoke("OnBtn", "Wifi");
                Assert.True(StepUntil(() => Settings.Fsm.CurrentStateName == "SelectWifi", 5, realTime: true));
                // Ordered by sibling index, the items are in on-screen order, strongest signal
                // first: Hall at 90, then Weak at 20.
                var items = UnityEngine.Object.FindObjectsOfType<WifiItem>().Where(i => i.gameObject.activeInHierarchy)
                    .OrderBy(i => i.transform.GetSiblingIndex()).ToList();
                Assert.Equal(new[] { "Hall", "Weak" }, Settings.Model.GetList<WiFiNetwork>("WifiList").Select(n => n.SSID));

                // A wrong password stays in the scene with the error; the right one connects and goes to the launcher.
                items[0].OnPointerDown(null);
                Settings.Model.Set("WifiPassword", "wrong");
                Settings.Fsm.Invoke("OnBtn", "Connect");
                // Waits for any error text; the agent must then still report no connected network.
                Assert.True(StepUntil(() => Settings.Model.GetString("NetErrorMessage") != "", 5, realTime: true));
                Assert.Null(agent.ConnectedSsid);
                Settings.Model.Set("WifiPassword", "secret");
                Settings.Fsm.Invoke("OnBtn", "Connect");
                Assert.True(StepUntil(() => Active == "LauncherPin", 5, realTime: true));
                Assert.Equal("Hall", agent.ConnectedSsid);
            }
            finally
            {
                WiFiApiClient.BaseUrl = "http://127.0.0.1:8081/api/v1";
            }
        }

        // Serves the file from a folder of its own, boots and builds the branding prefab under root.
        private static LocalHttpServer ServeAndBrand(string file, byte[] content, out GameObject root)
        {
            // Each call gets its own folder holding only the given file.
            var folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllBytes(Path.Combine(folder, file), content);
            var http = new LocalHttpServer(folder);
            Boot(null);
            // A plain model, so the branding reads only the keys the test sets.
            Settings.Model = new SimpleModel();
            root = new GameObject("Branding");
            Scenes.Branding(root.transform);
            return http;
        }

        [Fact]
        public void LogoUrlEndsAsTheLogoItemsSprite()
        {
            var png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 200, 0, 0, 0, 100 };
            using var http = ServeAndBrand("logo.png", png, out var root);
            var logo = root.GetComponentInChildren<LogoItem>(true);
            EngineHost.Step(0.1f);
            // Without LogoUrl the logo item stays hidden.
            Assert.False(logo.gameObject.activeSelf);

            Settings.Model.Set("LogoUrl", http.Url + "/logo.png");
            // Real time, because the file arrives over HTTP from the local server.
            Assert.True(StepUntil(() => logo.gameObject.activeSelf, 5, realTime: true));
            var sprite = logo.GetComponentInChildren<Image>(true).sprite;
            // The sprite's size comes from the served file, 200 by 100.
            Assert.Equal(200, sprite.texture.width);
            Assert.Equal(100, sprite.texture.height);
        }

        // The server's banner video (the game info's BannerUrl) is downloaded, plays five times at a win, then stops.
        [Fact]
        public void BannerVideoFromTheGameInfoPlaysAtAWinThenStops()
        {
            var mp4 = new byte[48];
            "mvhd"u8.CopyTo(mp4.AsSpan(4));
            mp4[22] = 1000 >> 8; mp4[23] = 1000 & 255; // timescale 1000, duration 500: 0.5 s
            mp4[26] = 500 >> 8; mp4[27] = 500 & 255;
            using var http = ServeAndBrand("ad.mp4", mp4, out var root);
            var banner = root.GetComponentInChildren<SolreTec.Common.GameComponents.MovieBanner.AdBannerViewRocket>();
            var video = banner.GetComponentInChildren<UnityEngine.Video.VideoPlayer>(true);
            var content = banner.transform.Find("Content").gameObject;
            EngineHost.Step(0.1f);
            // The banner reads BannerUrl from the game info and prepares the video from it.
            org.ElvoMex.Core.Games.Common.RocketUtils.ApplyInfo(Settings.Model, new MwGameInfo { BannerUrl = http.Url + "/ad.mp4" });
            Assert.True(StepUntil(() => video.isPrepared, 5, realTime: true));

            Settings.Model.Set("State", new MwGameState { Status = PEventGameState.Win });
            Assert.True(StepUntil(() => content.activeSelf && video.isPlaying, 1));
            // Five plays of the 0.5 s clip take 2.5 s, inside the 3 s of game time allowed.
            Assert.True(StepUntil(() => !content.activeSelf, 3));
            Assert.False(video.isPlaying);
        }

        [Fact]
        public void HomePlayQrCodeEncodesTheReferralUrlUnlessBlocked()
        {
            Boot(null);
            Settings.Model = new SimpleModel();
            var root = new GameObject("Branding");
            Scenes.Branding(root.transform);
            var banner = root.GetComponentInChildren<HomePlayBanner>();
            var image = banner.transform.Find("HomePlayContent/Qr").GetComponent<RawImage>();
            EngineHost.Step(0.1f);

            // Setting the referrer id builds the QR texture; it is read right after, without a
            // frame.
            Settings.GlobalModel.Set("HomePlayReferrerId", 42L);
            var texture = (Texture2D)image.texture;
            var pixels = texture.GetPixels32();
            // Three bytes per pixel in RGB24 order, width * height * 3 in all, as
            // RGBLuminanceSource expects.
            var bytes = pixels.SelectMany(p => new[] { p.r, p.g, p.b }).ToArray();
            var source = new RGBLuminanceSource(bytes, texture.width, texture.height, RGBLuminanceSource.BitmapFormat.RGB24);
            var result = new BarcodeReaderGeneric().Decode(source);
            Assert.Equal("https://hp.homeplay.example/?referrer=42", result.Text);
            Assert.True(image.gameObject.activeInHierarchy);

            Settings.GlobalModel.Set("IsHardBlockHomePlay", true);
            // Hard blocking hides the QR image, asserted without stepping a frame.
            Assert.False(image.gameObject.activeInHierarchy);
        }
    }
}
