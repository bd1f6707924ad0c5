/*
 * Holds a placed bet until the round moves on. Play starts the flight state, and a round that ends
 * as Win or Lose without this seat flying counts as a lost bet. During the bet phase, the second
 * button cancels the bet.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The bet is placed: the seat waits for the flight; in the bet phase the second button cancels the bet.
    public class SWait : ARocketPlayerState
    {
        public override string StateName => "Wait";

        public SWait(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            Status = EPilotPlayerStateType.WaitPlay;
            // Checking the round at entry matters because the round may already be in Play, for
            // example when Ready restores a bet from the server. Without this call, the seat would
            // wait for the next change of round status.
            OnStateChanged();
        }

        protected override void OnStateChanged()
        {
            if (RoundStatus == PEventGameState.Play)
            {
                Parent.Change("Play");
            }
            else if (RoundStatus == PEventGameState.Win || RoundStatus == PEventGameState.Lose)
            {
                // Reaching a round result straight from waiting means the flight was never joined,
                // so the bet is lost.
                Parent.Change("Lose");
            }
        }

        protected override void OnButtonDown(ECustomInputCode key)
        {
            // The cancel is offered only while bets are open. In other phases the second button
            // does nothing here.
            if (key == ECustomInputCode.SecondButton && RoundStatus == PEventGameState.Bet)
            {
                Parent.Change("CancelBet");
            }
        }
    }
}
