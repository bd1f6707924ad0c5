/*
 * Wraps three global-model entries in typed properties. Each is stored under its own property name
 * through nameof, so renaming a property changes its key.
 */
using Google.Protobuf;
using org.ElvoMex.Core;
using SolreTec.Common.Internal.Client;

namespace SolreTec
{
    // Typed access to fields of the global model.
    public static class GlobalModelFields
    {
        public static ByteString Token
        {
            get => Settings.GlobalModel.Get<ByteString>(nameof(Token));
            set => Settings.GlobalModel.Set(nameof(Token), value);
        }

        public static IGameClientMainRequester MainGameClient
        {
            get => Settings.GlobalModel.Get<IGameClientMainRequester>(nameof(MainGameClient));
            set => Settings.GlobalModel.Set(nameof(MainGameClient), value);
        }

        /// <summary>
        /// Read with GetBool rather than Get&lt;T&gt;, like the other entries.
        /// </summary>
        public static bool DisconnectMetric
        {
            get => Settings.GlobalModel.GetBool(nameof(DisconnectMetric));
            set => Settings.GlobalModel.Set(nameof(DisconnectMetric), value);
        }
    }
}
