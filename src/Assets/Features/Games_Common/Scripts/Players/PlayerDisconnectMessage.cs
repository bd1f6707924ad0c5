/*
 * Shows or hides the seat's disconnect overlay by activating its own GameObject; Init sets the
 * seat index, which only appears in the disconnect log line.
 */
using UnityEngine;

namespace SolreTec.SingleGameCommon.Players
{
    // The seat's overlay shown while its device is disconnected.
    public class PlayerDisconnectMessage : MonoBehaviour
    {
        private int _playerIndex;

        public void Init(int playerIndex)
        {
            _playerIndex = playerIndex;
        }

        public void SetDisconnect(bool disconnect)
        {
            if (disconnect)
            {
                Debug.Log($"Player {_playerIndex} device disconnected");
            }
            gameObject.SetActive(disconnect);
        }
    }
}
