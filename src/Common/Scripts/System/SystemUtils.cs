/*
 * Maps Unity's runtime platform to the ESystemType enum and to a short tag string, and reads the
 * processor name from SystemInfo. GetUpdaterTag derives its tag from GetSystemType, so every type
 * without its own arm, including Android and WebGL, yields "win".
 */
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public static class SystemUtils
    {
        public static string GetUpdaterTag()
        {
            string type = GetSystemType() switch
            {
                ESystemType.Undefined => "win",
                ESystemType.Win => "win",
                ESystemType.Lin => "lin",
                ESystemType.Mac => "osx",
                ESystemType.N200 => "n200",
                _ => "win",
            };

            return type;
        }

        /// <summary>
        /// Editor and player builds of one OS map to the same type. Cloud rendering and server
        /// targets count as Win, and any unlisted platform falls back to Win.
        /// </summary>
        public static ESystemType GetSystemType() 
        {
            switch(Application.platform)
            {
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.OSXEditor: return ESystemType.Mac;

                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.CloudRendering:
                case RuntimePlatform.WindowsServer: 
                
                    return ESystemType.Win;

                case RuntimePlatform.Android: return ESystemType.Android;

                case RuntimePlatform.LinuxPlayer:
                case RuntimePlatform.LinuxEditor:
                case RuntimePlatform.EmbeddedLinuxArm64:
                case RuntimePlatform.EmbeddedLinuxArm32:
                case RuntimePlatform.EmbeddedLinuxX64:
                case RuntimePlatform.EmbeddedLinuxX86:
                case RuntimePlatform.LinuxServer: return ESystemType.Lin;

                case RuntimePlatform.WebGLPlayer: return ESystemType.WebGL;

                default: return ESystemType.Win;
            }
        }

        public static string GetProcessorName()
        {
            return SystemInfo.processorType; 
        }

        public static ESystemType GetSystemTypeFromRegion()
        {    
            return ESystemType.Undefined;
        }

        /// <summary>
        /// This is a case-sensitive substring test on the processor description, so "n200" in lower
        /// case does not match.
        /// </summary>
        public static bool IsN200() =>  SystemInfo.processorType.Contains("N200");
       

    }
    
}
