namespace SolreTec.Common.Device
{
    /// <summary>
    /// класс определяем содержимое для игры через клавиатуру, 
    /// аналогичен Rewired.Custom.CustomInputCode 
    /// </summary>
    public enum ECustomInputCode
    {
        None = -100,
        /// <summary>
        /// default(ECustomInputCode) is FirstButton, not None, because None is -100.
        /// </summary>
        FirstButton = 0,
        SecondButton,
        DoubleButton,
        ScrollMoveDown,
        ScrollMoveUp
    }
}
