/*
 * Three named states for a jackpot item, with no members or logic.
 */
namespace RocketFootball.UI.Jp
{
    public enum EJackpotItemStateFootball
    {
        /// <summary>
        /// Value 0, so an unset field of this type reads as Non.
        /// </summary>
        Non,
        Ready,
        Win
    }
}
