/*
 * States for a pilot player, from Empty and Ready through Play to Win, Lose and others.
 */
namespace RocketGame
{
    public enum EPilotPlayerStateType
    {
        Empty,
        Ready,
        WaitPlay,
        Play,
        Win,
        WinInfo,
        Lose,
        Jp,
        NewBall,
    }
}
