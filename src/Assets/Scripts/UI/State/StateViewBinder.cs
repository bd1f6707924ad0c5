/*
 * Builds the translated phase text for the bet, play and win statuses and passes it to
 * SetTextStatus, an empty virtual hook that derived classes can override to display it.
 */
using org.ElvoMex.Core.Translation;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.UI.State
{
    public class StateViewBinder : ARocketStateBehaviour
    {
        /// <summary>
        /// Whole seconds left, truncated; for example, 7500 ms gives 7.
        /// </summary>
        protected long StatusTime => (StateCurrent.EndTime - StateCurrent.CurrentTime) / 1000;

        protected override void SetPlayStatus()
        {
            SetTextStatus(Text.Get("app.game.phase_play", new TextFormatTime("")), StateCurrent.Status);
        }

        protected override void SetBetStatus()
        {
            SetTextStatus(
                StatusTime < 1000
                    ? Text.Get("app.game.phase_bet", new TextFormatTime($"00:{StatusTime:D2}"))
                    : Text.Get("app.game.phase_bet", new TextFormatTime("")), StateCurrent.Status);
        }

        protected override void SetLoseStatus()
        {
            SetTextStatus(Text.Get("app.game.phase_win", new TextFormatTime($"00:{StatusTime:D2}")),
                StateCurrent.Status);
        }

        protected virtual void SetTextStatus(string text, PEventGameState status)
        {
        }
    }
}
