/*
 * States of one jackpot item, including a minimum-bet lock and a win.
 */
namespace RocketGame.UI.Jp
{
    public enum EJackpotItemState
    {
        None,
        Ready,
        MinBetLock,
        Win
    }
}
