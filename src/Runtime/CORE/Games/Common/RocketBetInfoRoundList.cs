using System.Collections.Generic;

namespace org.ElvoMex.Core.Games.Common
{
    // The bets of the current round: a new round starts a new list; within a round a bet keeps its row
    // (found by name) and takes the server's latest values, and bets the server no longer lists stay.
    public class RocketBetInfoRoundList
    {
        private long _roundId = -1;
        private List<RoundBetInfo> _list = new();

        public List<RoundBetInfo> UpdateList(long roundId, List<RoundBetInfo> bots)
        {
            if (roundId != _roundId)
            {
                _roundId = roundId;
                _list = new List<RoundBetInfo>();
            }

            foreach (var bot in bots)
            {
                var index = _list.FindIndex(b => b.Name == bot.Name);
                if (index >= 0)
                {
                    _list[index] = bot;
                }
                else
                {
                    _list.Add(bot);
                }
            }

            return new List<RoundBetInfo>(_list);
        }
    }
}
