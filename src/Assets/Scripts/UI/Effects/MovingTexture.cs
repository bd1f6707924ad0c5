/*
 * Scrolls the Image's material texture sideways at _movingSpeedTexture units per second by adding
 * to an offset every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class MovingTexture : MonoBehaviour
    {
        [SerializeField] private float _movingSpeedTexture = 0.1f;

        private Material _material;
        private Vector2 _offset;

        private void Awake()
        {
            _material = GetComponent<Image>().material;
        }

        private void Update()
        {
            _offset.x += _movingSpeedTexture * Time.deltaTime;
            _material.mainTextureOffset = _offset;
        }
    }
}
