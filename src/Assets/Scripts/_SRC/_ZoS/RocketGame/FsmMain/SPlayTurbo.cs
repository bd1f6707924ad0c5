/*
 * Serves as the turbo flight state. On entry it sets HyperSpeedState and loops the turbo engine
 * sound; on exit it stops that sound and clears the flag. It moves to "Lose" when the status
 * becomes Bet or Win, checking once shortly after entry and on every "OnStateChanged" event.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmMain
{
    public class SPlayTurbo : ARocketGameBaseState
    {
        public override string StateName => "PlayTurbo";

        public SPlayTurbo(DynamicModel model) : base(model)
        {
            AddEnter(SendEvent);
            AddExit(ExitThis);
            AddOne(OnStateChanged, 0.1f);
            Bind("OnStateChanged", OnStateChanged);
        }

        public void SendEvent()
        {
            Model.Set("HyperSpeedState", true);
            Model.EventManager.Invoke("OnSoundManagerLoop", "rocket_turbo");
            LogState("play_turbo");
        }

        public void OnStateChanged()
        {
            switch (State.Status)
            {
                case PEventGameState.Bet:
                case PEventGameState.Win:
                    Parent.Change("Lose");
                    break;
            }
        }

        private void ExitThis()
        {
            // The cleanup runs on exit, so the turbo sound and flag are reset whichever state
            // follows.
            Model.EventManager.Invoke("OnSoundManagerStop", "rocket_turbo");
            Model.Set("HyperSpeedState", false);
        }
    }
}
