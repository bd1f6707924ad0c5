/*
 * Declares one contract: an object set only by a global progress float.
 */
namespace RocketGame.Bg
{
    public interface IObjectProgressOnly
    {
        void SetProgress(float globalProgress);
    }
}
