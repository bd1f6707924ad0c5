namespace SolreTec.Common.CylarelPrefabs
{
    /// <summary>
    /// Holder for game prefab types
    /// </summary>
    public enum EGamePrefabType
    {
        /// <summary>
        /// There is no None member; default(EGamePrefabType) is BgSound, at zero.
        /// </summary>
        BgSound,
        GameClientRegister,
        LauncherPin,
        ScreenSelector,
        SystemBg,
        SystemMessage
    }
}
