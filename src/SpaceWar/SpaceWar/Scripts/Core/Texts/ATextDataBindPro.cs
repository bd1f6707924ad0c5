/*
 * Abstract text binder that writes the translated Format string, filled with model values, into a
 * TMP text and refreshes it whenever any event named by GetFields fires. Awake caches the text
 * component, Start may resolve Format once and then binds the events, and destroy unbinds them.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using SmartFormat;
using TMPro;
using UnityEngine;

namespace org.ElvoMex.Tools.Texts
{
    [RequireComponent(typeof(TMP_Text))]
    public abstract class ATextDataBindPro : AHaveFormatField
    {
        [Tooltip("Взять формат перед выводом")]
        [SerializeField]
        private bool _isFormatField;

        [SerializeField]
        private bool _applyModelForFromatField = true;

        private TMP_Text _text;

        public ATextDataBindPro()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        protected void AwakeThis()
        {
            _text = GetComponent<TMP_Text>();
        }

        protected void StartThis()
        {
            try
            {
                // When set, Format is replaced once at start by its translated text, optionally
                // passed through SmartFormat with the model, and that result is the format for
                // every later update.
                if (_isFormatField)
                {
                    Format = _applyModelForFromatField
                        ? Smart.Format(Text.Get(Format), Model)
                        : Text.Get(Format);
                }

                foreach (var field in GetFields())
                {
                    Model.EventManager.Bind(field, Changed);
                }

                Changed();
            }
            catch (Exception e)
            {
                // A failure at any step is logged, and the steps after it in this block are
                // skipped.
                Log.Error(e);
            }
        }

        protected void OnDestroyThis()
        {
            foreach (var field in GetFields())
            {
                Model.EventManager.UnBind(field, Changed);
            }
        }

        protected abstract string[] GetFields();

        private void Changed()
        {
            _text.text = Text.Get(Format, Model);
        }
    }
}
