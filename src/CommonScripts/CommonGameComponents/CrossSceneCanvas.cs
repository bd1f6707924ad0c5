/*
 * Keeps a canvas alive across scene loads and aims it at the current main camera whenever it is
 * enabled.
 */
using UnityEngine;

namespace SolreTec.Common.GameComponents
{
    public class CrossSceneCanvas : MonoBehaviour
    {
        [SerializeField] private Canvas _canvas;
        
        private void Awake() => DontDestroyOnLoad(gameObject);
        private void OnEnable() { _canvas.worldCamera = Camera.main; }
    }
}
