/*
 * Watches server balances, jackpots and per-player local balances, and raises one pending flag
 * when any of them changes. A loop every 0.2 seconds writes a single combined GAME_LOG entry with
 * the ping while the flag is set, then clears it. However many changes land between ticks, each
 * tick writes at most one entry. Server data is read from the model on bound events and once at
 * bind time. Local balances arrive as event arguments.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common
{
    public class ClientGameLogger : Binder
    {
        private List<PBalance> _balances = new List<PBalance>();
        private Dictionary<int, long> _localBalance = new Dictionary<int, long>();
        private List<PEventJackpot> _jackpots = new List<PEventJackpot>();
        private bool IsNeedLog { get; set; }

        public ClientGameLogger()
        {
            AddLoop(LogGameData, TimeInterval: 0.2f);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("OnAllServerBalancesChanged", UpdateServerBalances);
            AutoBind("OnJackpotsChanged", UpdateJackpots);
            AutoBind<int, long>("OnLocalBalanceChange", UpdateLocalBalances);

            UpdateServerBalances();
            UpdateJackpots();
        }

        public void UpdateServerBalances()
        {
            List<PBalance> balances = Model.GetList("AllServerBalances", new List<PBalance>());
            // A null or empty list returns before the snapshot is replaced, so losing all balances
            // is never logged and the old values stay in later entries.
            if (balances == null || balances.Count == 0)
                return;

            // Flags a change when the count differs, a Place keeps its key but has a new Value, or
            // a Place was dropped or added. Old [P1:100, P2:50] and new [P1:100, P2:60] trips the
            // Value test. OR-ing with the current flag keeps a pending log until LogGameData runs.
            IsNeedLog = IsNeedLog
                        || _balances == null
                        || _balances.Count != balances.Count
                        || _balances.Any(oldBalance => balances.Any(newBalance => oldBalance.Place == newBalance.Place && oldBalance.Value != newBalance.Value))
                        || _balances.Any(oldBalance => balances.All(newBalance => oldBalance.Place != newBalance.Place))
                        || balances.Any(newBalance => _balances.All(oldBalance => newBalance.Place != oldBalance.Place));

            _balances = new List<PBalance>(balances);
        }

        public void UpdateLocalBalances(int player, long balance)
        {
            // A first value for a player or a changed one marks the log as needed; repeating the
            // same balance does not.
            IsNeedLog = IsNeedLog
                        || !_localBalance.ContainsKey(player)
                        || _localBalance[player] != balance;

            if (!_localBalance.TryAdd(player, balance))
                _localBalance[player] = balance;
        }

        public void UpdateJackpots()
        {
            List<PEventJackpot> jackpots = Model.GetList("Jackpots", new List<PEventJackpot>());
            if (jackpots == null || jackpots.Count == 0)
                return;

            // Uses the same count, changed-value, removed-id and added-id tests as the server
            // balances, keyed by JackpotId and comparing Accumulate.
            IsNeedLog = IsNeedLog
                        || _jackpots == null
                        || _jackpots.Count != jackpots.Count
                        || _jackpots.Any(oldJackpot => jackpots.Any(newJackpot => oldJackpot.JackpotId == newJackpot.JackpotId && oldJackpot.Accumulate != newJackpot.Accumulate))
                        || _jackpots.Any(oldJackpot => jackpots.All(newJackpot => oldJackpot.JackpotId != newJackpot.JackpotId))
                        || jackpots.Any(newJackpot => _jackpots.All(oldJackpot => newJackpot.JackpotId != oldJackpot.JackpotId));

            _jackpots = new List<PEventJackpot>(jackpots);
        }

        public void LogGameData()
        {
            if (IsNeedLog)
            {
                int ping = Model.GetInt("Ping");
                Log.Info($"GAME_LOG:\n{GetBalanceLog()}\n{GetLocalBalanceLog()}\n{GetJackpotsLog()}\nPing:{ping}");
            }

            // The flag is cleared on every tick, so changes are logged once and not repeated.
            IsNeedLog = false;
        }

        private string GetJackpotsLog()
            => $"Jackpots: {string.Join(", ", _jackpots.Select(j => $"ID_{j.JackpotId}:V_{j.Accumulate}"))}";

        private string GetBalanceLog()
            => $"Server Balances: {string.Join(", ", _balances.Select(b => $"P_{b.Place}:V_{b.Value}"))}";

        private string GetLocalBalanceLog()
            => $"Local Balances: {string.Join(", ", _localBalance.Select(b => $"P_{b.Key}:V_{b.Value}"))}";
    }
}
