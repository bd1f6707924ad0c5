/*
 * Base for text helpers that wrap a TextMeshPro text and keep a measured width for a single
 * character and a font size. Subclasses read these values through protected accessors and override
 * SetText to resize layout before the text is assigned.
 */
using TMPro;
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextSizeTools : MonoBehaviourPathEx
    {
        [SerializeField] private TMP_Text _text;
        [SerializeField] private float _symbolSize;
        [SerializeField] private float _fontSize;
        
        protected TMP_Text Text => _text;
        protected float SymbolSize => _symbolSize;
        protected float FontSize => _fontSize;
        protected RectTransform Rt
        {
            get
            {
                // Looks the RectTransform up on first access and reuses it afterwards.
                if(_rt == null)
                    _rt = GetComponent<RectTransform>();
                return _rt;
            }
        }

        private RectTransform _rt;

        public virtual void SetText(string str) => Text.text = str;

        /// <summary>
        /// Asks TextMeshPro for the preferred size within the bounds and clamps each axis, so a
        /// long text reports at most the bounds' width and height.
        /// </summary>
        private Vector2 CalculateTextSize(Vector2 maxDimensions)
        {
            var pref = Text.GetPreferredValues(maxDimensions.x, maxDimensions.y);
            var width = Mathf.Min(pref.x, maxDimensions.x);
            var height = Mathf.Min(pref.y, maxDimensions.y);
            return new Vector2(width, height);
        }

        private void GetText() => _text = GetComponent<TMP_Text>();

        /// <summary>
        /// Temporarily replaces the text with a single "0" to measure one character's width within
        /// this rect, stores that width and the current font size, then restores the original text.
        /// </summary>
        private void InitSettings()
        {
            var text = _text.text;
            _text.text = "0";
            _symbolSize = CalculateTextSize(GetComponent<RectTransform>().rect.size).x;
            _fontSize =  _text.fontSize;
            _text.text = text;
        }

        protected virtual void SetTextTest(string str)
        {
            SetText(str);
        }
    }
}
