/*
 * Holds the launch-time display settings and moves them between a JSON file, PlayerPrefs and the
 * running engine. The file lives two folders above the data folder. LoadFile reads it, SaveFile
 * writes every public field, and FirstSaveFileFromPrefs creates it from PlayerPrefs when it is
 * absent. LoadPrefs fills the six prefs-backed values, with defaults from the current screen,
 * quality and render pipeline. ApplySettings pushes them into Unity, then writes both the file and
 * the prefs.
 */
using System;
using System.IO;
using org.ElvoMex.Core;
using org.ElvoMex.Tools.Internal;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    /// <summary>
    /// Helper class for reading initial launch parameters
    /// </summary>
    [Serializable]
    public class ScreenSelectorSettings
    {
        public const string ScreenFileName = "screen.settings";

        /// <summary>
        /// PlayerPrefs keys for the six values kept in prefs; booleans are stored as 1 or 0.
        /// </summary>
        public const string KeyWidth = "width";
        public const string KeyHeight = "height";
        public const string KeyQuality = "quality";
        public const string KeyGPUCulling = "gpu_culling";
        public const string KeyFullscreen = "fullscreen";
        public const string KeyMusic = "music";

        public int Width;
        public int Height;
        public int Quality;
        public bool GPUCulling;
        public bool Fullscreen;
        public bool Music;

        /// <summary>
        /// These four fields are kept only in the JSON file; the prefs methods neither read nor
        /// write them.
        /// </summary>
        public bool EnableSecondDisplay;
        public int DisplayMain;
        public int DisplaySecond;
        public bool BlockAutoQuality;

        /// <summary>
        /// Application.dataPath followed by two "..", which is two levels above the data folder.
        /// </summary>
        public static string PathToScreenFile => Path.Combine(Application.dataPath, "..", "..", ScreenFileName);

        public static bool FileExists()
        {
            return DataSaver.IsExists(PathToScreenFile);
        }

        public static ScreenSelectorSettings LoadFile()
        {
            if (FileExists())
            {
                try
                {
                    // JsonUtility maps the file onto public fields, and fields missing from the
                    // JSON keep their default values.
                    return JsonUtility.FromJson<ScreenSelectorSettings>(File.ReadAllText(PathToScreenFile));
                }
                catch (Exception exc)
                {
                    Log.Error($"Fail to load screenSelector file: {exc.Message}\n{exc.StackTrace}");
                }
            }

            // Null both for a missing file and for a failed read or parse, so callers must handle
            // null.
            return null;
        }

        /// <summary>
        /// Save ScreenSelector settings to 'ScreenFileName' file
        /// </summary>
        public void SaveFile()
        {
            try
            {
                string json = JsonUtility.ToJson(this);
                File.WriteAllText(PathToScreenFile, json);
            }
            catch (Exception exc)
            {
                Log.Error($"Fail to save screen selector: {exc.Message}\n{exc.StackTrace}");
            }
        }

        /// <summary>
        /// Save ScreenSelector settings in PlayerPrefs
        /// </summary>
        public void SavePrefsSettings()
        {
            PlayerPrefs.SetInt(KeyWidth, Width);
            PlayerPrefs.SetInt(KeyHeight, Height);
            PlayerPrefs.SetInt(KeyQuality, Quality);
            PlayerPrefs.SetInt(KeyGPUCulling, GPUCulling ? 1 : 0);
            PlayerPrefs.SetInt(KeyFullscreen, Fullscreen ? 1 : 0);
            PlayerPrefs.SetInt(KeyMusic, Music ? 1 : 0);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Load ScreenSelector settings from PlayerPrefs
        /// </summary>
        public void LoadPrefs()
        {
            // Each default is used only when the key was never saved: the current resolution, then
            // the current quality level.
            Width = PlayerPrefs.GetInt(KeyWidth, Screen.width);
            Height = PlayerPrefs.GetInt(KeyHeight, Screen.height);
            Quality = PlayerPrefs.GetInt(KeyQuality, QualitySettings.GetQualityLevel());

            var rp = GraphicsSettings.currentRenderPipeline as UniversalRenderPipelineAsset;
            bool defaultGPUCulling = rp != null && rp.gpuResidentDrawerEnableOcclusionCullingInCameras;

            // GPU culling defaults to on only when the URP asset has camera occlusion culling on
            // and neither the device name nor the vendor contains "intel".
            bool isIntel = SystemInfo.graphicsDeviceName.ToLowerInvariant().Contains("intel") || SystemInfo.graphicsDeviceVendor.ToLowerInvariant().Contains("intel");
            GPUCulling = PlayerPrefs.GetInt(KeyGPUCulling, !isIntel && defaultGPUCulling ? 1 : 0) == 1;
            Fullscreen = PlayerPrefs.GetInt(KeyFullscreen, Screen.fullScreen ? 1 : 0) == 1;
            // Music defaults to off.
            Music = PlayerPrefs.GetInt(KeyMusic, 0) == 1;
        }

        public static void FirstSaveFileFromPrefs()
        {
            // Never overwrites an existing file.
            if (!FileExists())
            {
                var settings = new ScreenSelectorSettings();
                settings.LoadPrefs();
                settings.SaveFile();
            }
        }

        public void ApplySettings()
        {
            Screen.SetResolution(Width, Height, Fullscreen);
            QualitySettings.SetQualityLevel(Quality);

            // The culling flag is applied only under URP; other pipelines leave it unused.
            if (GraphicsSettings.currentRenderPipeline is UniversalRenderPipelineAsset rp)
            {
                rp.gpuResidentDrawerEnableOcclusionCullingInCameras = GPUCulling;
            }

            ScreenSettingsModel.Music = Music;
            // Saving afterwards makes the applied values the stored state in both the file and the
            // prefs.
            SaveFile();
            SavePrefsSettings();
        }

        public void SaveToModel()
        {
        }

        public override string ToString()
        {
            return $"{nameof(Width)}: {Width}, {nameof(Height)}: {Height}, {nameof(Quality)}: {Quality}, {nameof(Fullscreen)}: {Fullscreen}, {nameof(Music)}: {Music}, {nameof(EnableSecondDisplay)}: {EnableSecondDisplay}, {nameof(DisplayMain)}: {DisplayMain}, {nameof(DisplaySecond)}: {DisplaySecond}";
        }
    }
}
