/*
 * Keeps a single controller that survives scene loads and mutes all audio while the app is paused
 * or out of focus. The pause and focus callbacks update flags, each gated by its own inspector
 * switch. ApplySound writes the combined mute state to two global model keys and to the listener
 * volume.
 */
using static org.ElvoMex.Core.Settings;
using UnityEngine;

namespace org.ElvoMex.Tools.Sounds
{
    public class AudioListenerController : MonoBehaviour
    {
        [SerializeField]
        private bool _checkPause = true;

        [SerializeField]
        private bool _checkFocus = true;

        private bool _pause;
        private bool _focus = true;

        private static AudioListenerController Instance { get; set; }

        private void Awake()
        {
            // A second instance destroys its whole object, so only the first one survives scene
            // loads.
            if (Instance != null && Instance != this)
            {
                Destroy(gameObject);
                return;
            }

            Instance = this;
            DontDestroyOnLoad(gameObject);
        }

        private void Start()
        {
            _pause = false;
            _focus = Application.isFocused;
            ApplySound();
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if (_checkPause)
            {
                _pause = pauseStatus;
                ApplySound();
            }
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            if (_checkFocus)
            {
                _focus = hasFocus;
                ApplySound();
            }
        }

        private void ApplySound()
        {
            // Example: focused but paused gives mute true and volume 0; focused and not paused
            // gives volume 1.
            var mute = !_focus || _pause;
            GlobalModel.Set("MuteSoundFocus", mute);
            GlobalModel.Set("MuteMusicFocus", mute);
            AudioListener.volume = mute ? 0f : 1f;
        }
    }
}
