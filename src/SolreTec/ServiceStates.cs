using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Tools;

namespace SolreTec
{
    // The game is held: no seat may play until the reload state that blocked it is gone.
    public class SGameBlocked : FSMState
    {
        public override string StateName => "GameBlocked";

        public SGameBlocked()
        {
            AddEnter(() => Model.Set("DeviceAvailable", false));
            AddExit(() => Model.Set("DeviceAvailable", true));
            AddLoop(CheckBlock, 1);
        }

        private void CheckBlock()
        {
            if (CommonUtils.GetReloadStateName() == null)
            {
                Parent.Change("Ready");
            }
        }
    }

    // The connection is lost: the Disconnect scene takes over.
    public class SDisconnectState : FSMState
    {
        public override string StateName => "Disconnect";

        public SDisconnectState()
        {
            AddEnter(() => SceneLogger.ChangeScene("Disconnect"));
        }
    }
}
