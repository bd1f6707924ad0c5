/*
 * Shows the latest history values as a horizontal row of cells sized to fit the mask, sliding the
 * row along when a new value arrives. OnHistoryChanged reads the model, creates cells as needed,
 * resizes them and then either animates or snaps into place. The previous values are kept to
 * detect a change. When _calcCountFromSize is set, the visible count is derived from the mask
 * width after a zero-length wait, both on start and on screen-ratio changes.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using UnityEngine;

namespace RocketGame.UI
{
    public class HistoryListAnim : Binder
    {
        public AHistoryItem proto;
        
        public RectTransform rtAnim;
        public RectTransform rtMask;
        
        public float spacing = 1;
        public float paddingSide = 4;
        public float timeAnim = 0.5f;
        
        [Range(0f, 1f)]
        public float timeEnableNewElement = .75f;
        
        [SerializeField] private bool _calcCountFromSize;

        [SerializeField] private float _itemWidth;
        
        public int targetCount = 10;
        
        protected readonly List<AHistoryItem> items = new List<AHistoryItem>();
        
        private float _offset;
        /// <summary>
        /// The values shown last time, compared with the new list to decide whether to animate.
        /// </summary>
        private List<long> _last = new List<long>();

        public HistoryListAnim()
        {
            AddAwake(Init);
        }

        public void Init()
        {
            proto.gameObject.SetActive(false);

            if (rtAnim == null)
            {
                rtAnim = GetComponent<RectTransform>();
            }          
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("OnHistoryChanged", OnHistoryChanged);
            AutoBind("OnScreenRatioChanged", CalcVisibleItems);
            CalcVisibleItems();
            OnHistoryChanged();
        }

        public virtual void OnHistoryChanged()
        {
            var history = Model.GetList<long>("History", new List<long>());

            var values = history.Take(targetCount).ToList();
            // A full list gets one extra cell to hold the outgoing value during the slide, so
            // targetCount 10 with 10 values needs 11 cells.
            var itemCount = values.Count == targetCount ? targetCount + 1 : values.Count;

            // Cells are added here but never removed.
            while (items.Count < itemCount)
            {
                var item = Instantiate(proto, transform, false);
                    
                item.gameObject.SetActive(true);
                
                items.Add(item);
            }

            // With a mask 500 wide, spacing 1, padding 4 and 10 items, each cell is (500 - (9 +
            // 8)) / 10 = 48.3 wide.
            float itemSize = (rtMask.rect.width - (spacing * (targetCount - 1) + paddingSide * 2)) / targetCount;

            items.ForEach(i =>
            {
                i.RectTransformItem.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, itemSize);
            });
            
            // The strip is one cell wider than the mask so the extra cell can sit outside the
            // visible area.
            rtAnim.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, rtMask.rect.width + itemSize);
            
            // Half a cell: the strip rests at -_offset, and a slide runs from _offset to -_offset,
            // which is one full cell width.
            _offset = -(itemSize / 2f);

            // The row animates only when both the old and new lists are full and differ; the last
            // old value is appended so the extra cell shows the value being pushed out.
            if (_last.Count == targetCount && values.Count == targetCount && !_last.SequenceEqual(values))
            {
                Anim(values.Append(_last.Last()).ToList());
            }
            else
            {
                rtAnim.localPosition = new Vector2(-_offset, rtAnim.localPosition.y);
                SetValues(values);
            }
            
            _last.Clear();
            _last.AddRange(values);
        }

        public void Anim(List<long> values)
        {
            // With timeAnim 0.5 and timeEnableNewElement 0.75, the strip slides for 0.375 s, then
            // the first cell opens, then the last 0.125 s finishes the slide.
            Path = CPath.Create();

            // First the strip jumps back one cell and gets the new values, and the first cell is
            // hidden so the newest value appears only partway through the slide.
            Path.Action(() =>
                {
                    rtAnim.localPosition = new Vector2(_offset, rtAnim.localPosition.y);
                    SetValues(values);

                    items.First().Disable();
                })
                .EasingLinear(timeAnim * timeEnableNewElement, 0, timeEnableNewElement, (f) => { rtAnim.localPosition = new Vector2(Mathf.Lerp(_offset, -_offset, f), rtAnim.localPosition.y); })
                .Action(() => { items.First().Enable(); })
                .EasingLinear(timeAnim * (1 - timeEnableNewElement), timeEnableNewElement, 1, (f) => { rtAnim.localPosition = new Vector2(Mathf.Lerp(_offset, -_offset, f), rtAnim.localPosition.y); });
        }

        protected virtual void SetValues(List<long> values)
        {
            // values must not outnumber items; OnHistoryChanged creates enough cells before
            // calling this.
            for (var i = 0; i < values.Count; i++)
            {
                items[i].SetValue(values[i]);
            }
        }

        private void CalcVisibleItems()
        {
            // Without size-based counting, targetCount stays fixed and the list only refreshes.
            if (!_calcCountFromSize)
            {
                OnHistoryChanged();
                
                return;
            }
            
            CreateNewPath().Wait(0).Action(() =>
            {
                // The count fits whole cells plus their gaps: a mask 500 wide with padding 4,
                // spacing 1 and item width 48 gives floor((500 - 8 + 1) / 49) = 10.
                targetCount = Mathf.FloorToInt((rtMask.rect.width - paddingSide * 2 + spacing) / (_itemWidth + spacing));
                OnHistoryChanged();
            });
        }
    }
}
