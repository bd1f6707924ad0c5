/*
 * Shows a per-player error panel. The "ErrorVisible" model field toggles the container and the
 * "Error" field supplies its text. Awake applies the current visibility before any change event
 * arrives.
 */
using org.ElvoMex.Core;
using SolreTec;
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class PlayerError : AIndexedBinder
    {
        [SerializeField] private TMP_Text _errorText;
        [SerializeField] private GameObject _errorContainer;

        public PlayerError() {
            AddAwake(AwakeThis);
        }

        private void AwakeThis() {
            OnErrorVisibleChanged();
        }

        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind<string>(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Error")), OnErrorChanged);
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "ErrorVisible")), OnErrorVisibleChanged);
        }

        protected override void Unbind() {
            base.Unbind();
            Model.EventManager.UnBind<string>(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Error")), OnErrorChanged);
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "ErrorVisible")), OnErrorVisibleChanged);
        }

        private void OnErrorVisibleChanged() {
            _errorContainer.SetActive(Model.GetBool(CommonUtils.Field(Index, "ErrorVisible")));
        }

        private void OnErrorChanged(string text) {
            // Every "PILOT" in the incoming message is shown as "ROCKET"; the text must not be
            // null, since Replace is called on it directly.
            _errorText.text = text.Replace("PILOT", "ROCKET");
        }
    }
}
