using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // A bet chosen while the round flies: it is placed when the next bet phase opens; the second button takes it back.
    public class SBetWait : ARocketPlayerState
    {
        public override string StateName => "BetWait";

        public SBetWait(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            Status = EPilotPlayerStateType.WaitPlay;
            OnStateChanged();
        }

        protected override void OnStateChanged()
        {
            if (RoundStatus == PEventGameState.Bet)
            {
                Parent.Change("Bet");
            }
        }

        protected override void OnButtonDown(ECustomInputCode key)
        {
            if (key == ECustomInputCode.SecondButton)
            {
                Parent.Change("Ready");
            }
        }
    }
}
