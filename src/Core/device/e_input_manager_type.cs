namespace SolreTec.Common.Device
{
    /// <summary>
    /// список менеджеров ввода
    /// </summary>
    public enum EInputManagerType
    {
        /// <summary>
        /// Mouse is zero, so a default-initialised manager type equals Mouse, not Fake or Multi.
        /// </summary>
        Mouse,      // IInputManager, подключение мыши
        Keyboard,   // IInputManager, подключение клавитатуры
        RewiredJs,  // объединяет Rewired менеджер + IInputManager для нескольких джойстиков
        Fake,       // обманка, реального воода нет, симуляция активности через фейковый ввод, или др источники
        Multi       // мульти ру подключения
    }
}
