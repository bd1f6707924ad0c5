/*
 * Sets the font size of a text component so the visible text fits the width of its RectTransform.
 * It estimates the text width as the number of characters left after tags are removed, times
 * SymbolSize. The computed size is capped both by the font size captured at Awake and by an
 * adjustable maximum. The size is recalculated after start and on enable, and optionally in a
 * timed loop. Each new size is reported through SetNewSizeCallback so a group can keep several
 * texts in step.
 */
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Runtime.Scripts.Utils;
using System;
using System.Linq;
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class TextAutoSizer : TextSizeTools
    {
        [SerializeField]
        private bool _recalculateAfterStart;
        [SerializeField]
        private bool _autoSizingLoop;
        [SerializeField]
        private bool _autoSizeCheckRectChange;
        [SerializeField]
        private float _autoSizingLoopDelay;

        /// <summary>
        /// The size the text could use on its own before the _maxSize cap is applied. The group
        /// sync reads it to find the smallest common size.
        /// </summary>
        public float PreferredSize { get; private set; }

        public event Action<float> SetNewSizeCallback;

        float _maxSize;
        float _lastWidthSizeX;

        private void Awake()
        {
            // The built-in auto sizing is turned off so it does not fight the manual size set
            // here. _maxSize starts as the font size found at Awake.
            Text.enableAutoSizing = false;
            _maxSize = FontSize;

            AddOne(RecalculateAfterStart, 0.05f);
        }

        private void OnEnable()
        {
            RecalculateAfterStart();
        }

        private void RecalculateAfterStart()
        {
            // The current width is recorded, so a rect-change loop only resizes when the width has
            // moved since this point.
            _lastWidthSizeX = Rt.rect.size.x;

            if (_recalculateAfterStart)
            {
                SetText(Text.text);
            }

            if (_autoSizingLoop)
            {
                // Each pass of the loop re-applies the current text and then waits
                // _autoSizingLoopDelay. With _autoSizeCheckRectChange set, it re-applies only when
                // the width differs from the last one recorded, compared with Mathf.Approximately.
                Path = CPath.CreateLoop()
                    .Action(()=>
                    {
                        if (_autoSizeCheckRectChange)
                        {
                            if (!Mathf.Approximately(_lastWidthSizeX, Rt.rect.size.x))
                            {
                                SetText(Text.text);
                            }
                        }
                        else
                        {
                            SetText(Text.text);
                        }
                    })
                    .Wait(_autoSizingLoopDelay);
            }
        }

        public override void SetText(string str)
        {
            // Size is set before the text so that the callback reports the final fontSize.
            SetSize(str.RemoveTags().Length * SymbolSize);
            Text.text = str;
            SetNewSizeCallback?.Invoke(Text.fontSize);
        }

        public void SetMaxSize(float maxSize)
        {
            _maxSize = maxSize;
            SetSize(Text.text.RemoveTags().Length * SymbolSize);
        }

        private void SetSize(float size)
        {
            _lastWidthSizeX = Rt.rect.size.x;
            // Example: a width of 200, 20 visible characters and SymbolSize 20 give an estimated
            // width of 400. With FontSize 40 this gives 200/400*40 = 20. For an empty string the
            // float division by zero gives infinity, so PreferredSize falls back to FontSize.
            PreferredSize = Mathf.Min((_lastWidthSizeX) / size * FontSize, FontSize);
            Text.fontSize = Mathf.Min(_maxSize, PreferredSize);
        }

        protected override void SetTextTest(string str)
        {
            // Restores _maxSize to the Awake-time size before a test, so a cap set earlier by
            // SetMaxSize does not limit the result.
            _maxSize = FontSize;
            base.SetTextTest(str);
        }
    }
}
