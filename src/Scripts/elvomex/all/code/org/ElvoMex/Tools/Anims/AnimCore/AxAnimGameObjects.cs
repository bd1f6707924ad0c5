/*
 * Activates a set of GameObjects once the base path's delay has elapsed and deactivates them on
 * Stop, which the base class can schedule through auto-stop.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public class AxAnimGameObjects : AxAnimPath
    {
        [SerializeField] private GameObject[] _gameObjects;
        
        protected override void PlayAnim()
        {
            foreach (var go in _gameObjects)
            {
                go.SetActive(true);
            }
        }

        public override void Stop()
        {
            foreach (var go in _gameObjects)
            {
                go.SetActive(false);
            }
        }
    }
}
