/*
 * Entering the Bet state checks the balance for the chosen bet, sends it for this seat, and moves
 * to Wait once the server returns the bet. A refused request or an answer without a bet shows an
 * error that resumes in Ready.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // Places the chosen bet (balance checked first); the accepted bet is the seat's bet of the round.
    public class SBet : ARocketPlayerState
    {
        public override string StateName => "Bet";

        public SBet(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            if (!CheckAvailableBalance(Bet, nextState: "Ready"))
            {
                return;
            }

            Status = EPilotPlayerStateType.WaitPlay;
            PlayerLogInfo($"place bet {Bet}");
            Request(new MwRocketRequest { PlaceBet = new MwBet { Place = PlayerIndex, Bet = Bet } }, OnBet,
                e => ShowError(e, "Ready"));
        }

        private void OnBet(MwResponse res)
        {
            var bet = res.ResponseRocket?.Bet;
            if (bet == null)
            {
                ShowError(MwResponseGameStatus.Error.ToString(), "Ready");
                return;
            }

            PilotBet = bet;
            // The stake leaves the shown balance at once, unless the response already carried this
            // place's balance.
            AddBalanceOffset(res, -bet.Bet);
            Stats?.AddStat("bet");
            Parent.Change("Wait");
        }
    }
}
