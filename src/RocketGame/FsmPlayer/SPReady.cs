using System.Collections.Generic;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The idle seat: the first button (or the wheel) chooses the bet from the bet array, a long press scrolls it,
    // the second button bets, the double press turns autoplay on or off; autoplay bets after a countdown.
    public class SPReady : ARocketPlayerState
    {
        private const float Tick = 0.25f;
        private float _autoPlayLeft = -1;

        public override string StateName => "Ready";

        public SPReady(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            AddEnter(EnterThis);
            AddLoop(UpdateThis, Tick);
            Bind("OnBetDefaultChanged", RefreshBet);
            Bind("OnPlayerBetRefresh", OnPlayerBetRefresh);
        }

        private void EnterThis()
        {
            Status = EPilotPlayerStateType.Ready;
            _autoPlayLeft = -1;
            OnStateChanged();
        }

        protected override void OnStateChanged()
        {
            RefreshBet();
            if (AutoPlay && RoundStatus == PEventGameState.Bet && _autoPlayLeft < 0)
            {
                _autoPlayLeft = AutoPlayDelay;
                Model.Invoke(Event("StartAutoPlayChanged"), AutoPlayDelay);
            }
        }

        // The flight began with the server's current bets: a bet it still holds for this seat (placed before a restart
        // reload or a return from the disconnect scene) is the seat's bet again, to be taken.
        private void OnPlayerBetRefresh()
        {
            var bet = Model.Get("PilotPlayerBets", new List<MwBet>()).Find(b => b.Place == PlayerIndex && b.Status == MwBetStatus.Accept);
            if (bet != null)
            {
                PilotBet = bet;
                Parent.Change("Wait");
            }
        }

        private void UpdateThis()
        {
            if (LongPresses[ECustomInputCode.FirstButton].CheckPressTime(1000))
            {
                ChangeBet(1);
            }

            if (_autoPlayLeft >= 0 && (_autoPlayLeft -= Tick) <= 0)
            {
                _autoPlayLeft = -1;
                PlaceBet();
            }
        }

        protected override void OnButtonDown(ECustomInputCode key)
        {
            switch (key)
            {
                case ECustomInputCode.FirstButton:
                case ECustomInputCode.ScrollMoveUp:
                    ChangeBet(1);
                    break;
                case ECustomInputCode.ScrollMoveDown:
                    ChangeBet(-1);
                    break;
                case ECustomInputCode.SecondButton:
                    if (_autoPlayLeft >= 0)
                    {
                        _autoPlayLeft = -1;
                        StopAutoPlay();
                        return;
                    }
                    PlaceBet();
                    break;
                case ECustomInputCode.DoubleButton:
                    if (AutoPlay)
                    {
                        _autoPlayLeft = -1;
                        StopAutoPlay();
                        return;
                    }
                    AutoPlay = true;
                    OnStateChanged();
                    break;
            }
        }

        private void ChangeBet(int step)
        {
            BetIndex += step;
            Model.Invoke(Field("OnBetAnim"));
        }

        private void PlaceBet()
        {
            Parent.Change(RoundStatus == PEventGameState.Bet ? "Bet" : "BetWait");
        }
    }
}
