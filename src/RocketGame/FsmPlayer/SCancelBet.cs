/*
 * Cancels the seat's placed bet on the server as soon as the state is entered, with autoplay
 * stopped first. A successful answer credits the bet amount back, clears the seat's bet and
 * returns the seat to Ready. A failed request goes to ShowError with "Wait".
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // Cancels the placed bet: the bet goes back to the balance and the seat is idle again.
    public class SCancelBet : ARocketPlayerState
    {
        public override string StateName => "CancelBet";

        public SCancelBet(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            StopAutoPlay();
            // The bet is captured before the request so that the answer callback credits the
            // amount of this same bet object, even though PilotBet is cleared inside it.
            var bet = PilotBet;
            Request(new MwRocketRequest { CancelBet = new MwCancelBet { Place = PlayerIndex, BetId = bet.BetId } },
                res =>
                {
                    // The credit comes before PilotBet is cleared and before the change to Ready,
                    // so the Ready state is entered with the balance already updated and no bet on
                    // the seat.
                    AddBalanceOffset(res, bet.Bet);
                    PilotBet = null;
                    Stats?.AddStat("cancel");
                    Parent.Change("Ready");
                }, e => ShowError(e, "Wait"));
        }
    }
}
