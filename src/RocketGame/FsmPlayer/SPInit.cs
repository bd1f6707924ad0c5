using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The seat gets its player: the last bet chosen at this seat comes back (else the default bet), then the seat is ready.
    public class SPInit : ARocketPlayerState
    {
        public override string StateName => "Init";

        public SPInit(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
        }

        private void EnterThis()
        {
            ResetLongPresses();
            PilotBet = null;
            Status = EPilotPlayerStateType.Empty;
            if (GlobalModel.ContainsKey(Field("BetIndexLast")) && BetIndexLast < BetArray.Length)
            {
                BetIndex = BetIndexLast;
            }
            Parent.Change("Ready");
        }

        protected override void OnDisconnect()
        {
        }
    }
}
