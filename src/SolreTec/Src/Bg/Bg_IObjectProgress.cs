/*
 * Object driven by a global progress value that can run, stop and reset.
 */
namespace RocketGame.Bg
{
    public interface IObjectProgress
    {
        void SetProgress(float globalProgress);
        void Run();
        void Stop();
        void ResetThis();
    }
}
