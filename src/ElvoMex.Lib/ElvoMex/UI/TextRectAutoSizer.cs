/*
 * Widens a scalable rect to fit a text, estimating the width as character count times a fixed
 * symbol width and capping it at a fraction of a container's width. A half-second loop reapplies
 * the current text whenever the container's width changes.
 */
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextRectAutoSizer : TextSizeTools
    {
        [SerializeField] private RectTransform _containerRect;
        [SerializeField] private RectTransform _scalableRect;
        [SerializeField] private float _widthMaxRate;
        [SerializeField] private bool _checkScreenSize;

        private float _maxSize;

        public TextRectAutoSizer()
        {
            // Polls every 0.5 seconds instead of reacting to layout events, so a resize shows up
            // within half a second.
            AddLoop(CheckScreenSize, .5f, -1);
        }

        void CheckScreenSize()
        {
            // _maxSize holds the cap used by the last SetText, so this reapplies the text only
            // when the container width has actually changed.
            if (_checkScreenSize)
                if (!Mathf.Approximately(_widthMaxRate * _containerRect.rect.size.x, _maxSize))
                    SetText(Text.text);
        }

        public override void SetText(string str)
        {
            var l = str?.Length ?? 0;
            _maxSize = _widthMaxRate * _containerRect.rect.size.x;
            // With rate 0.8 and a 500-wide container the cap is 400, and 10 characters at symbol
            // size 24 need 240, so the width becomes 240. Null text gives width 0.
            var width = Mathf.Min(_widthMaxRate * _containerRect.rect.size.x, l * SymbolSize);
            _scalableRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
            base.SetText(str);
        }
    }
}
