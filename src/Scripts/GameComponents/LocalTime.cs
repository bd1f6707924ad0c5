/*
 * Writes the local wall-clock time as HH:mm:ss into the TMP text on the same GameObject. The text
 * is found at start and rewritten by a loop with an interval of 1.
 */
using System;
using org.ElvoMex.Core;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents
{
    [RequireComponent(typeof(TMP_Text))]
    public class LocalTime : MonoBehaviourTool
    {
        private TMP_Text _text;
        /// <summary>
        /// {0} receives the time string, and the default wraps it in a TMP monospace tag so the
        /// digits keep a fixed width.
        /// </summary>
        public string format = "<mspace=14>{0}</mspace>";
        
        public LocalTime()
        {
            AddStart(StartThis);
            AddLoop(RefreshThis, 1f);
        }
        
        private void StartThis()
        {
            _text = GetComponent<TMP_Text>();
        }

        private void RefreshThis()
        {
            _text.text = String.Format(format, DateTime.Now.ToString("HH:mm:ss"));
        }
    }
}
