/*
 * Base for components that react to the Unity quality level. Awake subscribes to level changes and
 * applies the current level at once, passed as both previous and current, and OnDestroy removes
 * the subscription.
 */
using UnityEngine;

namespace RocketFootball.Gameplay.Quality
{
    public abstract class AQualitySettingsToggler : MonoBehaviour
    {
        #region Methods

        protected virtual void Awake()
        {
            QualitySettings.activeQualityLevelChanged += OnQualityChanged;

            int currentQualityLevel = QualitySettings.GetQualityLevel();
            OnQualityChanged(currentQualityLevel, currentQualityLevel);
        }

        private void OnDestroy()
        {
            QualitySettings.activeQualityLevelChanged -= OnQualityChanged;
        }

        protected abstract void OnQualityChanged(int previousQualityLevel, int currentQualityLevel);

        #endregion Methods
    }
}
