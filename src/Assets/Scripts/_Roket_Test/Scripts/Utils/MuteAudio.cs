/*
 * Silences the global AudioListener while this object exists, restoring the volume captured at
 * Start when destroyed.
 */
using UnityEngine;

namespace RocketGame.Tools
{
    public class MuteAudio : MonoBehaviour
    {
        private float _volume;
        void Start()
        {
            _volume = AudioListener.volume;
            AudioListener.volume = 0;
        }

        private void OnDestroy()
        {
            AudioListener.volume = _volume;
        }
    }
}
