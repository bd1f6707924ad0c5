/*
 * Base for text components that can hold back text updates: while blocked, SetText only remembers
 * the latest string, and unblocking (directly or after BlockTime's delay) pushes that string to
 * the UI once. Subclasses supply how text and color reach their component, and InitComponent runs
 * on Awake through the callback registered in the constructor.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.Tools
{
    public abstract class ATextCacheSetter : MonoBehaviourTool
    {
        private string _cacheStr;

        private bool _blockSetText;

        public bool BlockSetText
        {
            get => _blockSetText;
            set
            {
                _blockSetText = value;
                if (!value)
                {
                    ApplyCacheText();
                }
            }
        }

        protected ATextCacheSetter()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            InitComponent();
        }

        public abstract void SetColor(Color clr);
        protected abstract void InitComponent();
        protected abstract void SetTextToUI(string text);

        public void SetText(string text)
        {
            if (BlockSetText)
            {
                // Each blocked call overwrites the cache, so only the last text is shown on
                // unblock.
                _cacheStr = text;
                return;
            }

            SetTextToUI(text);
        }

        public void BlockTime(float time)
        {
            BlockSetText = true;
            Path = CPath.Create();

            Path.Wait(time).Action(() => { BlockSetText = false; });
        }

        private void ApplyCacheText()
        {
            if (_cacheStr != null)
            {
                SetTextToUI(_cacheStr);
            }

            // Clearing keeps a later unblock from re-sending stale text.
            _cacheStr = null;
        }
    }
}
