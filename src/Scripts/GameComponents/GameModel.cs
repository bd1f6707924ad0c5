/*
 * Holds bet and balance fields for players 1 to MaxPlayerCount (8 by default) as keys such as
 * P1BetIndex and P1Bet. The constructor combines the extra fields with the defaults, seeds each
 * player's index and bet, and binds handlers for each player's index and balance-offset changes. A
 * change to a player's index wraps it back into range, or derives that player's bet from BetArray
 * and recomputes MaxCurrentPlayerBet. A change to BetArray checks every player's index against the
 * new length.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.GameComponents
{
    public class GameModel : DynamicModel
    {
        /// <summary>
        /// These defaults are combined with the constructor's extra fields; BetArray must have at
        /// least one element, because the constructor reads element 0.
        /// </summary>
        private static Dictionary<string, object> _defaultFields = new()
        {
            {"BetArray", new[] {1, 2, 3, 5, 10, 20, 50, 100}},
            {"BetIndex", 0},
            {"Bet", 1},
            {"Balance", null},
        };

        public void OnBetArrayChanged()
        {
            var array = Get<int[]>("BetArray");
            if (array == null)
            {
                // A null array is replaced by {10,20,30}, both in the model and in the local copy
                // used below.
                SilentSet("BetArray", new[] {10, 20, 30});
                array = new[] {10, 20, 30};
            }

            Log.Debug("Set new bets array " + array.Select(i => i.ToString()).Aggregate((a, b) => a + "," + b));

            // Check for out of bounds bet indexes,
            // raw BetArray may go down before we have chance to update all the Bet indexes
            for (int i = 1; i <= GetInt("MaxPlayerCount", 8); i++)
            {
                // Example: BetArray shrinks to 3 items while P2BetIndex is 5, so P2BetIndex is
                // clamped to 2. An index still in range instead goes through OnBetIndexChanged,
                // which recomputes PnBet from the new array at the same index.
                if (ContainsKey(string.Format("P{0}BetIndex", i)) &&
                    GetInt(string.Format("P{0}BetIndex", i)) > array.Length - 1)
                {
                    Set(string.Format("P{0}BetIndex", i), array.Length - 1);
                }
                else if (ContainsKey(string.Format("P{0}BetIndex", i)))
                {
                    OnBetIndexChanged(i);
                }
            }
        }

        public GameModel(Dictionary<string, object> ext) : base(DictionaryHelper.UnionDictionaries<string, object>(ext, _defaultFields))
        {
            EventManager.Bind("OnBetArrayChanged", OnBetArrayChanged);
            for (var i = 1; i <= GetInt("MaxPlayerCount", 8); i++)
            {
                // With the default array, every player starts at index 0 with a bet of 1.
                Set($"P{i}BetIndex", 0);
                Set($"P{i}Bet", Get<int[]>("BetArray")[0]);
                // This copy gives each lambda its own player number; the for-loop variable is
                // shared across iterations.
                var _i = i;
                EventManager.Bind($"OnP{_i}BetIndexChanged", () => OnBetIndexChanged(_i));
                EventManager.Bind($"OnP{_i}BalanceOffsetChanged", () => { OnBalanceOffsetChanged(_i); });
            }
        }

        private void OnBetIndexChanged(int index)
        {
            int cur = GetInt($"P{index}BetIndex");
            int[] betArray = GetArrayOfInt("BetArray", new[] {10, 20, 30});
            if (betArray.Length == 0)
            {
                Log.Error("BetArray count == 0");
                return;
            }

            // An out-of-range index wraps: with 8 bets, index 8 becomes 0 and index -1 becomes 7.
            // These branches only rewrite the index, and PnBet is not touched in this call.
            if (cur >= betArray.Length)
            {
                Set($"P{index}BetIndex", 0);
            }
            else if (cur < 0)
            {
                Set($"P{index}BetIndex", betArray.Length - 1);
            }
            else
            {
                Set($"P{index}Bet", betArray[cur]);
                SetMaxBet();
            }
        }

        private void OnBalanceOffsetChanged(int i)
        {
            // Example: a BalanceReal of 1000 and a BalanceOffset of 250 give a Balance of 1250.
            Set(CommonUtils.Field(i, "Balance"),
                GetLong(CommonUtils.Field(i, "BalanceReal")) + GetLong(CommonUtils.Field(i, "BalanceOffset")));
        }

        public void SetMaxBet()
        {
            var max = 0;

            // Scans P0Bet through P9Bet whatever MaxPlayerCount is, and since max starts at 0 the
            // result is never negative.
            for (var i = 0; i < 10; i++)
            {
                if (max < Get<int>($"P{i}Bet")) max = Get<int>($"P{i}Bet");
            }

            Set("MaxCurrentPlayerBet", max);
        }
    }
}
