using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // Shows the seat's error (P{i}Error) for a while or until a button, then goes on to the state the error named.
    public class SError : ARocketPlayerState
    {
        public override string StateName => "Error";

        public SError(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
            AddExit(() => Model.Set(Field("ErrorVisible"), false));
            AddOne(Leave, 3f);
        }

        private void EnterThis()
        {
            StopAutoPlay();
            Model.Set(Field("ErrorVisible"), true);
        }

        protected override void OnButtonDown(ECustomInputCode key)
        {
            Leave();
        }

        private void Leave()
        {
            Parent.Change(Model.GetString(Field("NextErrorState")) ?? "Ready");
        }
    }
}
