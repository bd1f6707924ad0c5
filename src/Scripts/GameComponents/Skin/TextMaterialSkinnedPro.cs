/*
 * Sets a TMP text's font material according to this component's Index, using a material collection
 * and a fallback material. It refreshes on enable and when bound. If no text is assigned, Awake
 * takes the TMP_Text from the same GameObject.
 */
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.GameComponents.Skin
{
    public class TextMaterialSkinnedPro : AIndexedBinder
    {
        [SerializeField] private TMP_Text text;
        [SerializeField] private PlayerColorMaterialCollection materials;
        [SerializeField] private Material defaultMaterial;

        public TextMaterialSkinnedPro()
        {
            AddAwake(AwakeThis);
            AddEnable(RefreshThis);
        }

        private void AwakeThis()
        {
            if (text == null)
            {
                text = GetComponent<TMP_Text>();
            }
        }

        protected override void Bind()
        {
            base.Bind();
            RefreshThis();
        }

        private void RefreshThis()
        {
            // When the collection returns null for Index, defaultMaterial is used.
            text.fontMaterial = materials.GetMaterial(Index) ?? defaultMaterial;
        }
    }
}
