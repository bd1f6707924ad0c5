using org.ElvoMex.Core;

namespace SolreTec.Common.Tools.Indexing
{
  /// <summary>
  /// Компонент, связывающий элемент с данными с GUI-компонентом.
  /// </summary>
  public abstract class AIndexedBinder : Binder, IIndexed
  {
    private int _index;

    public AIndexedBinder()
    {
      // Destroy always unbinds, whatever the index is.
      AddDestroy(Unbind);
    }
    /// <summary>
    /// Текущий индекс
    /// </summary>
    public int Index
    {
      get => _index;
      set
      {
        if (_index > 0)
        {
          Unbind();
        }

        _index = value;

        if (value != 0)
        {
          Bind();
        }
      }
    }

    /// <summary>
    /// Установить связи, если индекс валиден
    /// </summary>
    protected virtual void Bind()
    {
    }

    /// <summary>
    /// Разорвать все связи
    /// </summary>
    protected virtual void Unbind()
    {
    }
  }
}
