/*
 * Base for pooled list rows that show one bet. It formats a RoundBetInfo into bet and win strings
 * and passes them to the subclass's SetData. Rows are matched by player name alone, so two entries
 * with the same name count as the same item.
 */
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Tools.Lists;
using SolreTec;
using SolreTec.Common;

namespace RocketGame.UI
{
    public abstract class ABot : ASimplePoolableLinkedItem<RoundBetInfo>
    {
        public bool ShowWin { get; set; }
        protected abstract void SetData(int player, string playerName, string betValue, string winValue, bool isWin, bool showWinAnim, bool mobile);

        public override void SetData(RoundBetInfo data, int index)
        {
            string bet = data.Bet.GetFormattedValueString();
            // The win text stays empty and isWin is false unless Win is positive.
            string win = data.Win > 0 ? data.Win.GetFormattedValueString() : "";
            SetData(data.Place, data.Name, bet, win, data.Win > 0, ShowWin, data.IsMobile);
        }
        
        private int GetIntFromName(string str)
        {
            return str.ToCharArray().Sum(x => x) % 100;
        }

        public override bool EqualsItem(RoundBetInfo data)
        {
            return data.Name == Data.Name;
        }
    }
}
