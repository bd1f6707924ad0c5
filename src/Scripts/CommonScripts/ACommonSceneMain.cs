using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.RocketGame.InternalRocket;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    /// <summary>
    /// Base of the common scenes' mains (launcher, disconnect): the scene's own model and the game client's handler
    /// </summary>
    public abstract class ACommonSceneMain : MonoBehaviourTool
    {
        protected static IGameClientMainRequester GameClient => GlobalModelFields.MainGameClient;

        protected ACommonSceneMain()
        {
            AddAwake(() => Settings.Model = new SimpleModel());
        }

        protected virtual void CreateGameClientHandler(DynamicModel model)
        {
            GameClient.ClientHandler = new RocketGameClient(model, GameClient, new MiddlewareConverterRocket(), PModule.PGamesPilot, null);
        }
    }
}
