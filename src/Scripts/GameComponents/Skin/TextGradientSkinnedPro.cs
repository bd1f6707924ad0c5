/*
 * Applies a TMP color gradient chosen by this component's Index from a gradient collection. It
 * refreshes on enable and when bound. If no text is assigned, Awake takes the TMP_Text from the
 * same GameObject.
 */
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Skin
{
    public class TextGradientSkinnedPro : AIndexedBinder
    {
        [SerializeField] private TMP_Text _text;

        [SerializeField] private PlayerColorTextGradientCollection _gradients;

        public TextGradientSkinnedPro()
        {
            AddAwake(AwakeThis);
            AddEnable(RefreshThis);
        }

        private void AwakeThis()
        {
            if (_text == null)
            {
                _text = GetComponent<TMP_Text>();
            }
        }

        protected override void Bind()
        {
            base.Bind();
            RefreshThis();
        }

        private void RefreshThis()
        {
            // There is no default gradient, so whatever the collection returns is assigned as is.
            _text.colorGradient = _gradients.GetGradient(Index);
        }
    }
}
