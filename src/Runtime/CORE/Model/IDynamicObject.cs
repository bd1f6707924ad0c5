/*
 * Declares three contracts: linking an object to a DynamicModel and one of its fields, per-frame
 * updates, and named events with variable arguments.
 */
namespace org.ElvoMex.Core.Model
{
    // Интерфейс объявляет Реляционность объекта со модели.
    public interface IDynamicObject
    {
        DynamicModel ModelLink { get; set; }
        string ModelField { get; set; }
    }

    public interface IUpdatable
    {
        void DoUpdate(float deltaTime);
    }

    public interface IEventInvoke
    {
        void Invoke(string eventName, params object[] args);
    }
}
