using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The rocket crashed before the take: the bet is lost; the seat is ready again at the next bet phase.
    public class SLose : ARocketPlayerState
    {
        public override string StateName => "Lose";

        public SLose(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            var bet = PilotBet;
            if (bet != null)
            {
                bet.Status = MwBetStatus.Lose;
                Model.Refresh(Field("PilotBet"));
            }
            Stats?.AddStat("lose");
            PlayerLogInfo("lose");
            Status = EPilotPlayerStateType.Lose;
        }

        protected override void OnStateChanged()
        {
            if (RoundStatus == PEventGameState.Bet)
            {
                Parent.Change("Ready");
            }
        }
    }
}
