/*
 * Kinds of game events, such as cash in, jackpots and cash out.
 */
namespace SolreTec.Common.GameComponents.GameEvent
{
    public enum EGameEventType
    {
        CashIn,
        Jackpot,
        FinalBonus,
        CashOut,
        GlobalJackpot,
        LuckyBet
    }
}
