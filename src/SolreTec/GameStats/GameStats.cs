using System;
using System.Collections.Generic;

namespace SolreTec.GameStats
{
    // Counters of one player or device: named counts and sums, per-action pings (average and max) and
    // timed actions (what runs now and since when, e.g. "CurrentState").
    public class GameStats
    {
        private readonly Dictionary<string, long> _pingCounts = new();

        public Dictionary<string, long> Stats { get; } = new();
        public Dictionary<string, TimedAction> TimedStats { get; } = new();

        public void AddStat(string name, long value = 1)
        {
            Stats[name] = Stats.GetValueOrDefault(name) + value;
        }

        public void AddPing(string action, long ms)
        {
            long count = _pingCounts.GetValueOrDefault(action) + 1;
            _pingCounts[action] = count;
            string key = "Ping" + action;
            Stats[key] = Stats.GetValueOrDefault(key) + (ms - Stats.GetValueOrDefault(key)) / count;
            string maxKey = "PingMax" + action;
            Stats[maxKey] = Math.Max(Stats.GetValueOrDefault(maxKey), ms);
        }

        public void StartTimed(string name, string action)
        {
            TimedStats[name] = new TimedAction {NameAction = action, TimeStart = DateTime.UtcNow};
        }
    }

    public class TimedAction
    {
        public string NameAction;
        public DateTime TimeStart;
    }
}
