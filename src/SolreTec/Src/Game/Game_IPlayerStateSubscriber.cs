/*
 * Receiver of pilot player state changes through SetState.
 */
namespace RocketGame.Game
{
    public interface IPlayerStateSubscriber
    {
        void SetState(EPilotPlayerStateType state);
    }
}
