namespace SolreTec.Common.GameComponents.Stats
{
    /// <summary>
    /// Possible statuses of Stats Bet
    /// </summary>
    public enum BetStatus
    {
        /// <summary>
        /// There is no unspecified member; an unset BetStatus equals Bet, at zero.
        /// </summary>
        Bet,
        CancelBet,
        Win,
        Lose,
        FinalBonus,
        Jackpot,
        CashIn,
        CashOut,
        GlobalJackpot
    }
}
