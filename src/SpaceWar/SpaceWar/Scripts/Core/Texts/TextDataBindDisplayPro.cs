/*
 * Text binder that refreshes a TMP text from the translated Format with model values once at start
 * and whenever the OnDisplayChanged event fires.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using TMPro;
using UnityEngine;

namespace org.ElvoMex.Tools.Texts
{
    [RequireComponent(typeof(TMP_Text))]
    public class TextDataBindDisplayPro : AHaveFormatField
    {
        private TMP_Text _text;

        public TextDataBindDisplayPro()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        private void AwakeThis()
        {
            _text = GetComponent<TMP_Text>();
        }

        private void StartThis()
        {
            Model.EventManager.Bind("OnDisplayChanged", Changed);
            Changed();
        }

        private void OnDestroyThis()
        {
            Model.EventManager.UnBind("OnDisplayChanged", Changed);
        }

        protected void Changed()
        {
            var s = Text.Get(Format, Model);
            // A null or empty result leaves the previous text in place instead of blanking it.
            if (!string.IsNullOrEmpty(s))
            {
                _text.text = s;
            }
        }
    }
}
