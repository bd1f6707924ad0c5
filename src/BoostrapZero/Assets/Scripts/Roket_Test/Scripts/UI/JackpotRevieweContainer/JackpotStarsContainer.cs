/*
 * Creates on Awake a pool that instantiates the star prefab under the stars container; this class
 * itself rents nothing from it.
 */
using RocketGame.ObjectPool;
using UnityEngine;

namespace RocketGame.UI.Jp
{
    public class JackpotStarsContainer : org.ElvoMex.Core.MonoBehaviourTool
    {
        [SerializeField] private JackpotStar _starPrefab;
        [SerializeField] private Transform _starsContainer;

        private GameObjectPool<JackpotStar> _starsPool;
        public JackpotStarsContainer()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            _starsPool = new GameObjectPool<JackpotStar>(_starPrefab, _starsContainer);
        }
    }
}
