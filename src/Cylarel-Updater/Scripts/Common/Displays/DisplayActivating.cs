/*
 * Turns on extra monitors and hides a display by rendering a black camera to it rather than
 * switching it off. The first component registers itself as Instance. _usedDisplays maps each
 * display index it has handled to the black camera covering it, or to null while the display is
 * shown. ActivateDisplay must run for an index before DeactivateDisplay has any effect on it.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Aspect;
using UniRx;
using UnityEngine;

namespace SolreTec.Common.Displays
{
    public class DisplayActivating : MonoBehaviourTool
    {
        [SerializeField] private Camera _blackCamera;

        public static DisplayActivating Instance; 
        /// <summary>
        /// Display 0 is present from the start, so it can be covered without first being activated
        /// and always appears in GetUsedDisplays.
        /// </summary>
        private Dictionary<int, Camera> _usedDisplays= new Dictionary<int, Camera>(){{0, null}};

        public DisplayActivating()
        {
            AddAwake(AwakeThis);
            AddDestroy(DestroyThis);
        }

        private void AwakeThis()
        {
            if (Instance == null)
            {
                Instance = this;
            }
            else
            {
                // Only this component is destroyed, and the GameObject keeps its other components.
                Destroy(this);
            }
        }

        private void DestroyThis()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }


        /// <summary>
        /// Example: ActivateDisplay(1) records 1 as null and activates display 1.
        /// DeactivateDisplay(1) then puts a black camera on it. A second ActivateDisplay(1)
        /// destroys that camera and skips Activate, because the display is already active.
        /// </summary>
        public bool ActivateDisplay(int index)
        {
            // With two connected displays, index 2 returns false and nothing changes.
            if (index < 0 || index >= Display.displays.Length)
            {
               
                return false;
            }
            
            _usedDisplays.TryAdd(index, null);

            // Unity's Object bool test is false for null and for destroyed cameras, so only a live
            // black camera is removed.
            if (_usedDisplays[index]) 
            {
                Log.Info($"Destroy deactivate cam {index}");
                Destroy(_usedDisplays[index].gameObject);
                _usedDisplays[index] = null;
            }

            if (!Display.displays[index].active)
            {
                Log.Info($"Activate display {index}");
                Display.displays[index].Activate();
            }

            return true;
        }

        public void DeactivateDisplay(int index)
        {
            // Unknown indices are ignored, and an existing black camera is not duplicated.
            if (_usedDisplays.ContainsKey(index))
            {
                if (_usedDisplays[index] == null)
                {
                    Log.Info($"Deactivate display {index}");

                    _usedDisplays[index] = Instantiate(_blackCamera);
                    _usedDisplays[index].gameObject.SetActive(true);
                    _usedDisplays[index].targetDisplay = index;
                }
            }
        }

        public List<int> GetUsedDisplays() { return _usedDisplays.Keys.ToList(); }
    }
}
