using UniRx;
using static org.ElvoMex.Core.Settings;

namespace SolreTec.Common.Internal.Client
{
    // The other half of GameClient: finds the best server by ping and connects to it.
    public partial class GameClient
    {
        public void UpdatePings(bool isLongPing = false, bool forceCheck = false)
        {
            if (GlobalModel.GetBool("LocalServerEnable") || (_serverPinger != null && !forceCheck))
            {
                return;
            }

            _serverPinger?.Dispose();
            _serverPinger = new ServerPinger(CreatePingRequest, isLongPing ? PingConfig.Default : new PingConfig {PingAttempts = 1});
            _serverPinger.FindBestServer(urlType, _gameTcpClient, !forceCheck).Subscribe(OnBestAddressSelected);
        }
    }
}
