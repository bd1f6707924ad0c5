/*
 * Asks the server to take the seat's bet at entry and picks the next state from the answer. A
 * request error, a missing bet or any status other than Win leads to Lose. A winning answer
 * replaces the seat's bet with the server's copy, credits its Win and moves to TakeWin.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // Takes the bet at the kf the seat shows; the server's answer decides win, or lose when the crash came first.
    public class STakeWait : ARocketPlayerState
    {
        public override string StateName => "TakeWait";

        public STakeWait(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            var bet = PilotBet;
            var state = State;
            // The larger of the round state's kf and the model's "MainKfView" is sent, so the seat
            // never asks for less than what is on screen; for example, a state kf of 150 and a
            // shown kf of 163 send 163.
            var kf = System.Math.Max(state.KfValue, Model.GetLong("MainKfView"));
            PlayerLogInfo($"take bet {bet.BetId} kf {kf}");
            Request(new MwRocketRequest
            {
                TakeBet = new MwTakeBet
                {
                    Place = PlayerIndex, BetId = bet.BetId, Tick = state.Tick, ClientKf = kf, StateKf = state.KfValue,
                    Value = bet.Bet * kf / 100
                }
            }, OnTake, e =>
            {
                PlayerLogWarn($"take failed {e}");
                Parent.Change("Lose");
            });
        }

        private void OnTake(MwResponse res)
        {
            var bet = res.ResponseRocket?.Bet;
            // A take that the server answers without a winning bet is treated as a crash that came
            // first.
            if (bet == null || bet.Status != MwBetStatus.Win)
            {
                Parent.Change("Lose");
                return;
            }

            // The server's bet replaces the local one so TakeWin reports the server's Win and Kf.
            PilotBet = bet;
            AddBalanceOffset(res, bet.Win);
            Parent.Change("TakeWin");
        }
    }
}
