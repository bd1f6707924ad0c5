/*
 * Sets the required Volume's profile from the active quality level. It takes the first configured
 * entry whose level matches and uses the default profile when none does.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace RocketFootball.Gameplay.Quality
{
    [RequireComponent(typeof(Volume))]
    public class QualitySettingsVolumeToggler : AQualitySettingsToggler
    {
        [SerializeField]
        private VolumeProfile _defaultProfile;
        [SerializeField]
        private VolumeOptions[] _qualityVolumes;

        private Volume _volume;

        #region Methods

        protected override void Awake()
        {
            // Fetched before base.Awake because the base calls OnQualityChanged immediately, and
            // that writes to _volume.
            _volume = GetComponent<Volume>();

            base.Awake();
        }

        protected override void OnQualityChanged(int previousQualityLevel, int currentQualityLevel)
        {
            for (int i = 0; i < _qualityVolumes.Length; i++)
            {
                if (_qualityVolumes[i].QualityLevel == currentQualityLevel)
                {
                    _volume.profile = _qualityVolumes[i].VolumeProfile;
                    return;
                }
            }

            _volume.profile = _defaultProfile;
        }

        #endregion Methods


        #region Types

        [System.Serializable]
        private struct VolumeOptions
        {
            public int QualityLevel;
            public VolumeProfile VolumeProfile;
        }

        #endregion Types
    }
}
