using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace org.ElvoMex.Core.Games.Common
{
    public static class RocketUtils
    {
        // The game configuration from the server into the scene's model.
        public static void ApplyInfo(DynamicModel model, MwGameInfo info)
        {
            // A null or empty bet list leaves the previous BetArray in the model.
            if (info.AvailableBets is { Length: > 0 })
            {
                model.Set("BetArray", info.AvailableBets);
            }

            model.Set("BetDefault", info.DefaultBet);
            // Messages are never stored as null, so readers get at least an empty list.
            model.Set("Messages", info.Messages ?? new List<string>());
            model.Set("LogoUrl", info.LogoUrl);
            model.Set("VideoUrl", info.BannerUrl);
            model.Set("IsLightBlockHomePlay", info.IsLightBlockHomePlay);
            model.Set("IsHardBlockHomePlay", info.IsHardBlockHomePlay);
            model.Set("Skin", info.Skin);
        }

        public static RoundBetInfo BotToRocketBetInfo(MwRoundBet bot, string name)
        {
            return new RoundBetInfo
            {
                Name = name,
                Place = bot.Place,
                Bet = bot.Bet,
                Win = bot.Win,
                Time = bot.CreatedTime,
                TimeWin = bot.WinTime,
                IsPlayer = bot.IsPlayer,
                IsMobile = bot.ClientId == PClient.Mobile,
            };
        }

        // Winners first in the order they took, then the others in the order they bet.
        public static IEnumerable<RoundBetInfo> SortBotsByWinState(IEnumerable<RoundBetInfo> bots)
        {
            // For example, with A (Win 0, Time 5), B (Win 10, TimeWin 30) and C (Win 10, TimeWin
            // 20), the order is C, B, A.
            return bots.OrderByDescending(b => b.Win > 0).ThenBy(b => b.Win > 0 ? b.TimeWin : b.Time);
        }
    }
}
