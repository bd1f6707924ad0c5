/*
 * Tints a TrailRenderer with a given start color, always ending in transparent so the trail fades
 * out along its length.
 */
using UnityEngine;

namespace RocketGame
{
    namespace Bg
    {
        public class Trail : MonoBehaviour
        {
            [SerializeField] private TrailRenderer _trailRenderer;

            public void SetColor(Color color)
            {
                _trailRenderer.startColor = color;
                _trailRenderer.endColor = Color.clear;
            }
        }
    }
}
