namespace SolreTec
{
    /// <summary>
    /// Types of games
    /// </summary>
    public enum EGameType
    {
        /// <summary>
        /// Unknown is zero, so an unset EGameType field reads as Unknown.
        /// </summary>
        Unknown,
        Rocket,
        FruitsSlot,
        MiniApps,
        Mobile,
        BlackJack,
        Pig,
        Football
    }
}
