namespace SolreTec.Common.Device
{
    /// <summary>
    /// класс описывает переход системы кнопки игрока
    /// </summary>
    public enum EButtonMode
    {
        /// <summary>
        /// Being zero, this is what an uninitialised EButtonMode holds.
        /// </summary>
        None,   // нет изменений
        Up,     // кнопка была отжата
        Down    // кнопка была нажата
    }
}
