namespace org.ElvoMex.Core.Games.Common
{
    // One player's bet in the current round, as the bets list shows it (server bots, fake local bots, own seats).
    public class RoundBetInfo
    {
        public string Name;
        public long Bet;
        public long Win;
        public long Time;
        public long TimeWin;
        public int Place;
        public bool IsCurrentDevice;
        public bool IsPlayer;
        public bool IsMobile;
    }
}
