namespace org.ElvoMex.Core.Games.Common
{
    // One bet of the round in the bets list (another device's, a local seat's or a fake local bot's).
    public class RoundBetInfo
    {
        public string Name;
        public int Place;
        public long Bet;
        public long Win;
        public long Time;
        public long TimeWin;
        public bool IsMobile;
        public bool IsPlayer;
        public bool IsCurrentDevice;
    }
}
