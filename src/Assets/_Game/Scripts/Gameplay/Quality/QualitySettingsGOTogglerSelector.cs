/*
 * Holds the same four serialized quality-range settings as QualitySettingsGOToggler, with no
 * methods of its own.
 */
using UnityEngine;

namespace RocketFootball.Gameplay.Quality
{
    public class QualitySettingsGOTogglerSelector : MonoBehaviour
    {
        [SerializeField]
        protected bool _checkLowerQuality;
        [SerializeField]
        protected int _lowerQualityLevel;
        [SerializeField]
        protected bool _checkHigherQuality;
        [SerializeField]
        protected int _higherQualityLevel;
    }
}
