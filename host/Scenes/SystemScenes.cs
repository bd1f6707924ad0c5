using SolreTec.Common.SystemSrc.CommonScenes;
using SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings;

namespace Host
{
    public static partial class Scenes
    {
        // The first scene: applies the saved screen settings (or shows the settings window), then the launcher.
        private static void BuildScreenSettings()
        {
            var main = Add<MainFsmScreenSettings>("ScreenSettingsMain");
            Add<SolreTec.Common.Device.DevicePlatformSelector>("DevicePlatformSelector");
            Set(main, "_autoSelectQuality", true);
            Set(main, "_testFpsKey", "FpsTestDone");
        }

        private static void BuildWrongLauncher()
        {
            Add<WrongLauncherMain>("WrongLauncherMain");
        }
    }
}
