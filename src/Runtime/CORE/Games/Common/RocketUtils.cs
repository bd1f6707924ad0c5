using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace org.ElvoMex.Core.Games.Common
{
    public static partial class RocketUtils
    {
        // Winners first (in the order they won), then the others in the order they bet.
        public static IEnumerable<RoundBetInfo> SortBotsByWinState(IEnumerable<RoundBetInfo> bots)
        {
            return bots.OrderByDescending(b => b.Win > 0).ThenBy(b => b.Win > 0 ? b.TimeWin : b.Time);
        }

        public static RoundBetInfo BotToRocketBetInfo(MwRoundBet bet, string name)
        {
            return new RoundBetInfo
            {
                Name = name,
                Bet = bet.Bet,
                Win = bet.Win,
                Time = bet.CreatedTime,
                TimeWin = bet.WinTime,
                Place = bet.Place,
                IsPlayer = bet.IsPlayer,
                IsMobile = bet.ClientId == PClient.Mobile
            };
        }
    }
}
