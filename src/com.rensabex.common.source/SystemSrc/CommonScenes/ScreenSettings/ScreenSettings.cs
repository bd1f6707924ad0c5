/*
 * Static accessors for screen, sound and display settings kept in the scene and global models.
 * Setting a toggle also writes a localized title for the matching button. The applied display
 * indices decide which displays DeactivateUnusedDisplays keeps on.
 */
using org.ElvoMex.Core;

using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Commands;
using UnityEngine;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Translation;
using SolreTec.Common.Displays;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    public class ScreenSettingsModel
    {
        public static bool Fullscreen
        {
            get => Model.GetBool("Fullscreen");
            set
            {
                Model.Set("Fullscreen", value);
                Model.Set("WindowModeTitle", Text.Get(value ? "app.screenSettings.fullscreen" : "app.screenSettings.windowed"));
            }
        }
        public static bool Music
        {
            // The value lives in the global model, while its title goes to the scene model.
            get => GlobalModel.GetBool("BgSoundEnable");
            set
            {
                GlobalModel.Set("BgSoundEnable", value);
                Model.Set("MusicModeTitle", Text.Get(value ? "app.screenSettings.music_on" : "app.screenSettings.music_off"));
            }
        }
        public static bool GPUCulling
        {
            get => GlobalModel.GetBool("GPUCullingEnable");
            set
            {
                GlobalModel.Set("GPUCullingEnable", value);
                Model.Set("GPUCullingTitle", Text.Get(value ? "app.screenSettings.gpu_culling_on" : "app.screenSettings.gpu_culling_off"));
            }
        }
        public static bool GPUCullingWarning
        {
            get => Model.GetBool("BtnGPUCullingWarningTurn");
            set
            {
                Model.Set("BtnGPUCullingWarningTurn", value);
                Model.Set("GPUCullingWarningTitle", Text.Get(value ? "app.screenSettings.gpu_culling_warning" : ""));
            }
        }
        
        public static bool AppliedSecondDisplayEnabled
        {
            get => GlobalModel.GetBool("AppliedSecondDisplayEnabled");
            set=>GlobalModel.Set("AppliedSecondDisplayEnabled", value);
        }
        
        public static int AppliedMainDisplayIndex
        {
            get => GlobalModel.GetInt("AppliedMainDisplayIndex");
            set => GlobalModel.Set("AppliedMainDisplayIndex", value);
        }
        
        
        public static int AppliedSecondDisplayIndex
        {
            // Defaults to 1 when unset.
            get => GlobalModel.GetInt("AppliedSecondDisplayIndex", 1);
            set
            {
                // Stored through Set only while the second display is enabled; otherwise it is
                // stored through SilentSet.
                if (AppliedSecondDisplayEnabled) GlobalModel.Set("AppliedSecondDisplayIndex", value);
                else GlobalModel.SilentSet("AppliedSecondDisplayIndex", value);
            }
        }
        
        
        public static void DeactivateUnusedDisplays()
        {
            try
            {
                // Example: with used displays 0, 1 and 2, main display 0 and an enabled second
                // display 1, only display 2 is deactivated. With the second display disabled,
                // displays 1 and 2 are both deactivated.
                foreach (var num in DisplayActivating.Instance.GetUsedDisplays())
                {
                    if (num == AppliedMainDisplayIndex) continue;
                    if (AppliedSecondDisplayEnabled && num == AppliedSecondDisplayIndex) continue;

                    DisplayActivating.Instance.DeactivateDisplay(num);
                }
            }
            catch (System.Exception e)
            {
                // A failure ends the loop, so any displays not yet reached stay as they are. The
                // log records whether the DisplayActivating instance is null.
                Log.Error($"DeactivateUnusedDisplays {DisplayActivating.Instance == null} {e}");
            }
        }      
        
    }
}
