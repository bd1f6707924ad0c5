using System.Collections.Generic;
using System.Linq;

namespace org.ElvoMex.Core.Games.Common
{
    // Local bots that fill the bets list when the server allows them ("EnableLocalBot").
    public class FakeLocalBotsSettings
    {
        private const int MaxBots = 15;

        public int Max { get; private set; } = MaxBots;

        public void CalcMax()
        {
            Max = MaxBots;
        }

        public IEnumerable<RoundBetInfo> GetRandomRocketBetInfo()
        {
            return Enumerable.Range(0, Max).Select(_ => new RoundBetInfo
            {
                Name = $"Player{UnityEngine.Random.Range(1000, 10000)}",
                IsMobile = UnityEngine.Random.value < 0.5f,
            });
        }
    }
}
