/*
 * Base for one history cell: shows a value as text and maps it to one of four visual stages that
 * subclasses render. Disable collapses the scale to zero, and Enable plays the open animation to
 * bring the cell back.
 */
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims.AnimCore;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Text = org.ElvoMex.Core.Translation.Text;

namespace RocketGame.UI
{
    public abstract class AHistoryItem : MonoBehaviour
    {
        public Image iBg;
        public AxAnim open;
        
        /// <summary>
        /// Starts true, so Enable does nothing until Disable has run at least once.
        /// </summary>
        private bool _isEnabled = true;
        private RectTransform _rectTransform;
        private long _lastValue;
        
        public RectTransform RectTransformItem
        {
            get
            {
                if (_rectTransform == null)
                {
                    _rectTransform = GetComponent<RectTransform>();
                }

                return _rectTransform;
            }
        }

        protected abstract void SetText(string text);
        protected abstract void SetTextMaterial(Material mat);

        public virtual void SetValue(long val, string custom = null)
        {
            // Text is rebuilt only when the value changes, but the stage is applied on every call;
            // because _lastValue starts at 0, a first value of 0 sets no text.
            if (_lastValue != val)
            {
                _lastValue = val;
                SetText(custom ?? Text.Get("app.values.format.kf", new TextFormatValue(val)));
            }

            // Stages by value: below 200 gives 0, 200 to 499 gives 1, 500 to 799 gives 2, and 800
            // or more gives 3, so 650 gives stage 2.
            if (val < 200)
            {
                ApplyStage(0);
                
                return;
            }

            if (val < 500)
            {
                ApplyStage(1);
                
                return;
            }

            if (val < 800)
            {
                ApplyStage(2);
                
                return;
            }

            ApplyStage(3);
        }

        protected virtual void ApplyStage(int stage)
        {
            
        }

        public void Enable()
        {
            if (_isEnabled)
            {
                return;
            }

            _isEnabled = true;
            
            open.Play();
        }

        public void Disable()
        {
            if (!_isEnabled)
            {
                return;
            }
            
            _isEnabled = false;

            transform.localScale = Vector3.zero;
        }
    }
}
