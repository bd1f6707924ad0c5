// The system prefabs (GamePrefabsHolder's per-game GamePrefabsData, instantiated by the scene's SystemScenesInitializer)
// and the system tools that the scenes hold: music, the audio focus, displays, the cross-scene overlay, quality, test tools.
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Binders;
using org.ElvoMex.Tools.Sounds;
using RocketGame.Bg;
using RocketGame.Systems;
using RocketGame.Tests;
using RocketGame.Tools;
using SolreTec;
using SolreTec.Common.CylarelPrefabs;
using SolreTec.Common.Displays;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Test;
using SolreTec.Common.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        // The holder (kept across scenes; a later scene's copy removes itself) and the initializer of the prefab type
        // (its instance goes under container). The prefabs of the build's game also stand for Unknown, the game
        // before the game client names it.
        private static void SystemPrefabs(EGamePrefabType type, Transform container = null)
        {
            var holder = Add<GamePrefabsHolder>("GamePrefabsHolder");
            var prefabs = Obj("Prefabs", holder.transform);
            prefabs.SetActive(false);
            var music = Obj("BgSound", prefabs.transform, typeof(AudioSource));
            music.GetComponent<AudioSource>().loop = true;
            Set(music.AddComponent<BgSound>(), "_bgAudioSource", music.GetComponent<AudioSource>());
            Set(music.AddComponent<BgSoundWakeuper>(), "_bgAudioSource", music.GetComponent<AudioSource>());
            var items = new List<GamePrefabItem>
            {
                new GamePrefabItem(EGamePrefabType.GameClientRegister, AddGameClient(prefabs.transform)),
                new GamePrefabItem(EGamePrefabType.BgSound, music),
            };
            var data = new List<GamePrefabsData>();
            foreach (var game in new[] { EGameType.Unknown, SolreTec.Common.Cfg.GameCfg.GameType })
            {
                data.Add(Set(Set(ScriptableObject.CreateInstance<GamePrefabsData>(), "_gameType", game), "_items", items));
            }
            Set(holder, "_gamePrefabCollections", data);
            Set(Set(Add<SystemScenesInitializer>("SystemPrefab" + type), "_prefabType", type), "_container", container);
        }

        // The first scene's system objects: music, the audio focus, the displays and the overlay kept across scenes.
        private static void SystemObjects()
        {
            // The music plays while the music setting (ScreenSettingsModel.Music, the global "BgSoundEnable") is on.
            SystemPrefabs(EGamePrefabType.BgSound, Window("Music", null, "BgSoundEnable", Scope.Global));
            Obj("AudioListener", null, typeof(AudioListener), typeof(AudioListenerController));
            Add<DisplayActivating>("DisplayActivating");
            var camera = Obj("Main Camera", null, typeof(Camera)).GetComponent<Camera>();
            camera.tag = "MainCamera";
            var display = Set(Set(camera.gameObject.AddComponent<DisplayBinder>(), "_camera", camera), "_field", "AppliedMainDisplayIndex");
            display.Scope = Scope.Global;
            var overlay = Obj("CrossSceneCanvas", null, typeof(Canvas));
            Set(overlay.AddComponent<CrossSceneCanvas>(), "_canvas", overlay.GetComponent<Canvas>());
            var version = Obj("Version", overlay.transform, typeof(TextMeshProUGUI));
            Set(version.AddComponent<PrintVersion>(), "_text", version.GetComponent<TextMeshProUGUI>());
            Obj("LocalTime", overlay.transform, typeof(TextMeshProUGUI), typeof(LocalTime));
            var tcp = Obj("TcpTestWindow", overlay.transform, typeof(TextMeshProUGUI));
            Set(tcp.AddComponent<TcpTestWindow>(), "_text", tcp.GetComponent<TextMeshProUGUI>());
        }

        // The age disclaimer (blank art), shown while the server's flag turns it on (the global "DisclaimerOn").
        private static void Disclaimer(Transform root)
        {
            Window("Disclaimer", root, "DisclaimerOn", Scope.Global).gameObject.AddComponent<Image>();
        }

        // The game scene's tools: quality switching (the snow only above low quality) and the test-mode object toggles (--test).
        private static void GameTools(Transform root)
        {
            Add<QualityUpdater>("QualityUpdater", root);
            var snow = root.GetComponentInChildren<SnowParticlesBgController>(true);
            if (snow != null)
            {
                var quality = Obj("QualityObjects", root);
                quality.SetActive(false);
                var enabler = quality.AddComponent<QualityObjectEnabler>();
                enabler.qualitiesToEnable = new List<EQualityType> { EQualityType.Medium, EQualityType.High };
                enabler.objects = new List<GameObject> { snow.gameObject };
                quality.SetActive(true);
            }
            var tests = Obj("TestTools", root, typeof(IsOnlyTest));
            var service = tests.AddComponent<TestActiveObjectsService>();
            var button = Obj("Toggle", tests.transform, typeof(Button));
            Obj("Label", button.transform, typeof(TextMeshProUGUI));
            button.SetActive(false);
            Set(service, "_protoBtn", button.GetComponent<Button>());
            // F6 clicks the (first) toggle, as a pointer would.
            var keys = tests.AddComponent<KeyButtons>();
            keys.ClickKey = KeyCode.F6;
            keys.Click = () => tests.GetComponentsInChildren<Button>()[0];
            if (SolreTec.Common.Cfg.TestMode)
            {
                (root.Find("RoundDisplay") ?? root.Find("FootballDisplay")).gameObject.AddComponent<TestActiveObject>();
            }
        }
    }
}
