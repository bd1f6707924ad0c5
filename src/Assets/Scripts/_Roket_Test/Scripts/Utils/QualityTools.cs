/*
 * Maps Unity quality level names onto three tiers and back: Very Low and Low give Low, Medium
 * gives Medium, and High, Very High, Ultra and any unknown name give High.
 */
using UnityEngine;

namespace RocketGame.Tools
{
    public static class QualityTools
    {
 
        public const string VeryLow = "Very Low";
        public const string Low = "Low";
        public const string Medium = "Medium";
        public const string High = "High";
        public const string VeryHigh = "Very High";
        public const string Ultra = "Ultra";
        
        public static EQualityType GetType(string quality)
        {
            switch (quality)
            {
                case VeryLow: return EQualityType.Low;
                case Low: return EQualityType.Low;
                case Medium: return EQualityType.Medium;
                case High: return EQualityType.High;
                case VeryHigh: return EQualityType.High;
                case Ultra: return EQualityType.High;
            }
            return EQualityType.High;
        }
        
        /// <summary>
        /// Not an inverse of GetType: Ultra maps to High and back to the name High, and any enum
        /// value other than the three listed returns High.
        /// </summary>
        public static string GetName(this EQualityType type)
        {
            switch (type)
            {
                case EQualityType.Low: return Low;
                case EQualityType.Medium: return Medium;
                case EQualityType.High: return High;
            }
            return High;
        }

        public static EQualityType GetCurrentQualityType()
        {
            // Looks up the name of the active quality level and maps it to a tier.
            return GetType(QualitySettings.names[QualitySettings.GetQualityLevel()]);
        }
    
    }
}
