/*
 * Base for a per-player popup. Show writes the title and value into whichever text fields are
 * assigned, activates the popup object and, when a start sound name is set, raises
 * OnSoundManagerPlay with it. The controller matches PopupType to pick a popup for a queued
 * message; playerIndex is unused here and left to subclasses.
 */
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public abstract class APlayerPopup : MonoBehaviourTool
    {
        [SerializeField, CanBeNull] protected TMP_Text      tTitle = null;
        [SerializeField, CanBeNull] protected TMP_Text      tValue = null;
        [SerializeField]            protected EGameEventType  popupType;
        public                      EGameEventType PopupType => popupType;

        [SerializeField] private string _soundOnStart;

        public virtual void Show(string title, string value, int playerIndex)
        {
            if (tTitle != null)
            {
                tTitle.text = title;
            }

            if (tValue != null)
            {
                tValue.text = value;
            }

            gameObject.SetActive(true);
            if (!string.IsNullOrEmpty(_soundOnStart))
                Settings.Invoke("OnSoundManagerPlay", _soundOnStart);
        }
    }
}
