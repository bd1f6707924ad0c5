/*
 * Turns its GameObject on only when the quality level lies in an optional inclusive range, each
 * bound checked only if its flag is set.
 */
using UnityEngine;

namespace RocketFootball.Gameplay.Quality
{
    public class QualitySettingsGOToggler : AQualitySettingsToggler
    {
        [SerializeField]
        protected bool _checkLowerQuality;
        [SerializeField]
        protected int _lowerQualityLevel;
        [SerializeField]
        protected bool _checkHigherQuality;
        [SerializeField]
        protected int _higherQualityLevel;

        public bool CheckLowerQuality => _checkLowerQuality;
        public int LowerQualityLevel => _lowerQualityLevel;
        public bool CheckHigherQuality => _checkHigherQuality;
        public int HigherQualityLevel => _higherQualityLevel;

        protected override void OnQualityChanged(int previousQualityLevel, int currentQualityLevel)
        {
            // With both checks on, bounds 2 and 4 and level 5, the object is hidden. The
            // subscription lasts until OnDestroy, so a hidden object still gets later changes and
            // can show itself again.
            bool correctLowerQuality = _checkLowerQuality ? currentQualityLevel >= _lowerQualityLevel : true;
            bool correctHigherQuality = _checkHigherQuality ? currentQualityLevel <= _higherQualityLevel : true;

            gameObject.SetActive(correctLowerQuality && correctHigherQuality);
        }
    }
}
