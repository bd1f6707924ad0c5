using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The flight with a bet on: the second button takes the win at the current kf; the crash loses the bet.
    public class SPlay : ARocketPlayerState
    {
        public override string StateName => "Play";

        public SPlay(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            Status = EPilotPlayerStateType.Play;
            OnStateChanged();
        }

        protected override void OnStateChanged()
        {
            if (RoundStatus != PEventGameState.Play)
            {
                Parent.Change("Lose");
            }
        }

        protected override void OnButtonDown(ECustomInputCode key)
        {
            if (key == ECustomInputCode.SecondButton)
            {
                Parent.Change("TakeWait");
            }
        }
    }
}
