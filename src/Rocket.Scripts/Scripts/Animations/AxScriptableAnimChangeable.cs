using org.ElvoMex.Tools.Anims;

namespace RocketFootball.Animations
{
    // An AxScriptableAnim whose CFG (e.g. TimeAnim) the caller changes before Play.
    public class AxScriptableAnimChangeable : AxScriptableAnim
    {
    }
}
