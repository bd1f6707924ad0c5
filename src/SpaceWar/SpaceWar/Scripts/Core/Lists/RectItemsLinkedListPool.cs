/*
 * Places linked list items in a rect layout and moves them into place. The pool computes each slot
 * as an offset from an anchor along X, Y or both, using the prefab's rect size plus a gap per
 * step. The moveable component either snaps to the slot or eases there over a set time.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public abstract class RectItemsLinkedListPool<T, TK> : ItemsLinkedListPool<T, TK> where T : IPoolableLinkedItem<TK>
    {
        [SerializeField]
        private RectTransform _anchor;

        [SerializeField]
        private bool _useX;

        [SerializeField]
        private bool _useY = true;

        [SerializeField]
        private bool _xLeft;

        [SerializeField]
        private bool _yDown;

        [SerializeField]
        private Vector2 _offsets;

        private Vector2 _itemSize;

        protected override void Awake()
        {
            base.Awake();
            // The size is read from the prefab once at awake, so every slot assumes every item has
            // the prefab's size.
            _itemSize = itemPrefab.GetComponent<RectTransform>().rect.size;
        }

        /// <summary>
        /// Example: item height 50, Y gap 10, index 3 and _yDown set give y = -(150 + 30) = -180
        /// from the anchor.
        /// </summary>
        protected override Vector3 GetPosItem(int index)
        {
            var anchorPosition = _anchor.localPosition;
            var result = new Vector2();
            if (_useX)
            {
                result.x = (_itemSize.x * index) + (_offsets.x * index);
            }

            if (_useY)
            {
                result.y = (_itemSize.y * index) + (_offsets.y * index);
            }

            if (_xLeft)
            {
                result.x = -result.x;
            }

            if (_yDown)
            {
                result.y = -result.y;
            }

            return anchorPosition + (Vector3)result;
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMoveableComponent : MonoBehaviourTool, IMoveableModule
    {
        public RectTransform RectTr
        {
            get
            {
                // A RectTransform assigned in the inspector is used as it is; otherwise the
                // object's own one, required by RequireComponent, is fetched once.
                if (_rectMoveable == null)
                {
                    _rectMoveable = GetComponent<RectTransform>();
                }

                return _rectMoveable;
            }
        }

        [SerializeField]
        private Anims.EEasingType _easingMove;

        [SerializeField]
        private float _timeAnim;

        [SerializeField]
        private RectTransform _rectMoveable;

        public void MoveTo(Vector3 pos,
            bool hard,
            int index)
        {
            Path = null;
            if (hard)
            {
                RectTr.localPosition = pos;
                return;
            }

            // The start position is captured now, so the easing lerps from where the item was when
            // the move began, with f running from 0 to 1 over _timeAnim.
            var posCurrent = RectTr.localPosition;
            Path = org.ElvoMex.Core.Path.CPath.Create();
            Anims.EasingTools.GetEasingFunc(_easingMove)
                .Invoke(Path,
                    _timeAnim,
                    0,
                    1,
                    f => RectTr.localPosition = Vector3.Lerp(posCurrent, pos, f));
        }
    }
}
