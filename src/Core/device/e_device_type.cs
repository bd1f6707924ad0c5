namespace SolreTec.Common.Device
{
    /// <summary>
    /// класс для представдения типа девайса игроков
    /// </summary>
    public enum EDeviceType
    {
        /// <summary>
        /// Mouse is zero, so an unset device type equals Mouse.
        /// </summary>
        Mouse,
        Joystick
    }
}
