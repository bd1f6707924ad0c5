/*
 * Gives every listed TextAutoSizer the same font size, equal to the smallest size any of them
 * would choose alone. Any size change reported by a member starts at most one coroutine. That
 * coroutine waits a frame, takes the minimum PreferredSize and applies it as the maximum for all
 * members.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextAutoSizerGroupSync : MonoBehaviour

    {
        [SerializeField]
        List<TextAutoSizer> _autoSizers;

        /// <summary>
        /// Merges several callbacks in the same frame into one coroutine run. It is cleared only
        /// after the caps have been applied.
        /// </summary>
        bool _isWaitUpdate;

        private void Awake()
        {
            foreach (var a in _autoSizers)
            {
                // Subscriptions are made in Awake and removed in OnDestroy, so a destroyed group
                // is no longer called by sizers that are still alive.
                a.SetNewSizeCallback += SetNewFontSize;
            }
        }

        private void OnDestroy()
        {
            foreach (var a in _autoSizers)
            {
                a.SetNewSizeCallback -= SetNewFontSize;
            }
        }

        private void SetNewFontSize(float size)
        {
            if (!_isWaitUpdate)
            {
                StartCoroutine(SetSizeWithDelay());
            }
        }

        IEnumerator SetSizeWithDelay()
        {
            _isWaitUpdate = true;
            // Waiting one frame lets every member that changed this frame update its PreferredSize
            // before the minimum is taken.
            yield return null;
            float minPreferredSize = _autoSizers.Min(a => a.PreferredSize);
            // SetMaxSize resizes through SetSize and not SetText, so it does not raise
            // SetNewSizeCallback again and cannot start a loop.
            _autoSizers.ForEach(a => a.SetMaxSize(minPreferredSize));
            _isWaitUpdate = false;
        }
    }
}
