using System.Collections.Generic;

namespace SolreTec.GameStats
{
    // A seat's (or a test bot's) counts of what happened to it: bets, wins, errors ...
    public class GameStats
    {
        private readonly Dictionary<string, int> _stats = new Dictionary<string, int>();

        public void AddStat(string name)
        {
            _stats.TryGetValue(name, out var count);
            _stats[name] = count + 1;
        }

        public int GetStat(string name)
        {
            _stats.TryGetValue(name, out var count);
            return count;
        }

        public override string ToString()
        {
            return string.Join(", ", _stats);
        }
    }
}
