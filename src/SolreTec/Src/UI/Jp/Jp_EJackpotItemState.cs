namespace RocketGame.UI.Jp
{
    public enum EJackpotItemState
    {
        Off,
        Ready,
        MinBetLock,
        Win
    }
}
