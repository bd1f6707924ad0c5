/*
 * Colors a UI Graphic according to this component's Index, using a player color collection. It
 * refreshes both on enable and when bound. If no Graphic is assigned, Awake takes one from the
 * same GameObject.
 */
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Common.GameComponents.Skin
{
    public class GraphicColorSkinned : AIndexedBinder
    {
        [SerializeField] private Graphic graphic;
        [SerializeField] private PlayerColorCollection colors;

        public GraphicColorSkinned()
        {
            AddAwake(AwakeThis);
            AddEnable(RefreshThis);
        }

        private void AwakeThis()
        {
            if (graphic == null)
            {
                graphic = GetComponent<Graphic>();
            }
        }

        protected override void Bind()
        {
            base.Bind();
            RefreshThis();
        }

        private void RefreshThis()
        {
            // Whatever color the collection returns for Index is applied as is.
            graphic.color = colors.GetColor(Index);
        }
    }
}
