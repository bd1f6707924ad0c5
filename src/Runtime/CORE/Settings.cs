using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core
{
    // The scene's model and FSM, and the model that lives across scenes.
    public static class Settings
    {
        public static DynamicModel Model { get; set; } = new SimpleModel();
        public static DynamicModel GlobalModel { get; set; } = new SimpleModel();
        public static FSM Fsm { get; set; }

        /// <summary>
        /// This only goes to the current scene Model's EventManager. Events never reach GlobalModel
        /// from here.
        /// </summary>
        public static void Invoke(string eventName, params object[] args) => Model.EventManager.Invoke(eventName, args);
    }
}
