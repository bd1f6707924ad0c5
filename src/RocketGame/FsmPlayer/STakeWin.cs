/*
 * Credits nothing itself, because STakeWait has already credited the win. It records the win
 * statistic and log line, marks the seat as won and raises "OnManDropPlayer" with the win amount
 * and seat index. It stays in this state until the round goes back to its bet phase.
 */
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The bet was taken: the win is credited and shown until the next bet phase.
    public class STakeWin : ARocketPlayerState
    {
        public override string StateName => "TakeWin";

        public STakeWin(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            Stats?.AddStat("win");
            PlayerLogInfo($"win {PilotBet.Win} kf {PilotBet.Kf}");
            Status = EPilotPlayerStateType.Win;
            // The event goes straight to the model's event manager, with the win as the first
            // argument and the seat index as the fourth.
            Model.EventManager.Invoke("OnManDropPlayer", PilotBet.Win, "", null, PlayerIndex);
        }

        protected override void OnStateChanged()
        {
            // Any other round status keeps the win on show.
            if (RoundStatus == PEventGameState.Bet)
            {
                Parent.Change("Ready");
            }
        }
    }
}
