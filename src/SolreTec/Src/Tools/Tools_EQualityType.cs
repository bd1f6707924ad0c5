namespace RocketGame.Tools
{
    /// <summary>
    /// список доступных уровней качества
    /// </summary>
    public enum EQualityType
    {
        /// <summary>
        /// Values rise with quality: Low is zero and the default, and High is two.
        /// </summary>
        Low,    // минимальное качество
        Medium,
        High    // максимальное качество
    }
}
