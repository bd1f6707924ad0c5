namespace SolreTec.Common.Device
{
    /// <summary>
    /// дефолтные цвета для игроков
    /// </summary>
    public enum EPlayerColor
    {
        /// <summary>
        /// None is zero, so an unassigned player color reads as None.
        /// </summary>
        None,
        Yellow,
        Orange,
        Red,
        Green,
        Blue,
        Purple,
        Cyan,
        Black,
        White
    }
}
