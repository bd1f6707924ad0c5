namespace org.ElvoMex.Core.Path
{
    public delegate Status DPathAction();
    public delegate Status DPathActionContext(CPath p);
    public delegate void CPathEasingAction(float value);

    // Статус выполнения элемента пути.
    public enum Status
    {
        // Завершено успешно
        OK,

        // Продолжить
        Continue,

        // Определяет не выполняет ожиании.
        Immediately,

        /// <summary>
        /// There are no explicit numbers, so inserting or reordering members shifts the ones after
        /// it. OK is 0.
        /// </summary>
        Now,

        // Определяет не выполняет ожиании и прерывает выполнение.
        Error,

        // Остановить исполнение пути
        Stop
    }
}
