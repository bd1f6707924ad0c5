using System;
using System.Collections.Generic;
using SolreTec.Common.SystemSrc;

namespace org.ElvoMex.Core.Games.Common
{
    // The bets of other players that the cabinet adds itself when the server's "enable_local_bot" flag is on:
    // at most the "max_bots" flag's count, or, with no such flag, a count that follows the hour of the day.
    public class FakeLocalBotsSettings
    {
        private const int DefaultMax = 10;
        private static readonly int[] MaxByHour = { 6, 4, 3, 2, 2, 2, 3, 4, 6, 8, 9, 10, 10, 10, 10, 10, 11, 12, 14, 15, 15, 14, 12, 9 };

        public int Max { get; private set; } = DefaultMax;

        public void CalcMax()
        {
            Max = Settings.GlobalModel.GetBool("LocalBotsTimeframeMode")
                ? MaxByHour[DateTime.Now.Hour]
                : int.TryParse(CylarelConfig.Instance.GetFlagValue("max_bots"), out var max) ? max : DefaultMax;
        }

        public IEnumerable<RoundBetInfo> GetRandomRocketBetInfo()
        {
            var names = new HashSet<string>();
            while (names.Count < Math.Min(Math.Max(Max, DefaultMax), 100000 - 10000))
            {
                names.Add("ID" + UnityEngine.Random.Range(10000, 100000));
            }

            var bots = new List<RoundBetInfo>();
            foreach (var name in names)
            {
                bots.Add(new RoundBetInfo
                {
                    Name = name,
                    Place = UnityEngine.Random.Range(0, 8),
                    IsMobile = UnityEngine.Random.Range(0, 100) < 30
                });
            }

            return bots;
        }
    }
}
