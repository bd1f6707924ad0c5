/*
 * Represents one label in the scrolling column. Its cycle position is the shared rate plus a fixed
 * offset, and that position, passed through GameUtils.CycleClamp01, interpolates between the ends
 * of its move range. Whenever the whole part of the position grows, the item pulls the next value
 * from the shared holder. Values are hundredths shown as a two-decimal multiplier.
 */
using UnityEngine;
using TMPro;
using SolreTec;

namespace RocketGame.KfLine
{
    public class KfLineItem : MonoBehaviour
    {
        [SerializeField] private TMP_Text _text;
        private RectTransform _rectTransformThis;
        private KfLineDataHolder _dataHolder;
        private float _offsetRate;
        private Vector2 _moveRangeY;
        private Vector3 _startPos;

        private float _currentRate;
        private int _currentRateSymbol;

        public int Index { get; protected set; }
        public RectTransform RectTransformThis => _rectTransformThis;
        public float CurrentRate => _currentRate;

        private void Awake()
        {
            _rectTransformThis = GetComponent<RectTransform>();
        }

        public void Init(int index, Vector2 moveRangeY, float offsetRate, KfLineDataHolder dataHolder)
        {
            _moveRangeY = moveRangeY;
            _offsetRate = offsetRate;
            _dataHolder = dataHolder;
            Index = index;
        }

        public void MoveTo(float rate)
        {
            _currentRate = rate + _offsetRate;

            // With offset 0.0625, a rate going from 0.9 to 0.95 moves the position from 0.9625 to
            // 1.0125. The whole part rises from 0 to 1, so one value is pulled.
            if ((int)_currentRate > _currentRateSymbol)
            {
                _currentRateSymbol = (int)_currentRate;
                var data = _dataHolder.GetData();
                SetData(data);
            }

            ApplyPos();
        }

        public void SetColor(Color color)
        {
            _text.color = color;
        }

        public void SetScale(float scale)
        {
            transform.localScale = Vector3.one * scale;
        }

        public void SetData(int value)
        {
            if (value == -1)
            {
                // -1 shows a dash, or an empty label when the holder's last set value was -1, as
                // it is right after a reset.
                _text.text = _dataHolder.LastValue != -1 ? "-" : "";
                return;
            }

            // 150 displays as "1.50x -".
            _text.text = $"{(value / 100f):##.00}x -";
        }

        public void SetData(string value)
        {
            _text.text = value;
        }

        public void ResetItem(float rate)
        {
            _currentRate = rate + _offsetRate;
            // Matching the whole part to the new position means the next MoveTo does not pull a
            // value just because of the reset.
            _currentRateSymbol = (int)_currentRate;
        }

        private void ApplyPos()
        {
            _rectTransformThis.localPosition = new Vector3(0, Mathf.Lerp(_moveRangeY.x, _moveRangeY.y, GameUtils.CycleClamp01(_currentRate)), 0);
        }
    }
}
