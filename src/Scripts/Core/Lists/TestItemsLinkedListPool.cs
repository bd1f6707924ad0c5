/*
 * Test setup for the rect linked pool. It has a data class with an integer id and a random color,
 * a pool driven by private methods that rebuild, swap, shuffle, add or remove entries and then
 * refresh, and an item view that shows the id and color. Item identity is the id, so reordered
 * entries keep their views and animate to their new slots.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace org.ElvoMex.Tools.Lists
{
    public class TestDataLinked
    {
        public int Id;
        public Color Color { get; }

        public TestDataLinked(int id)
        {
            Id = id;
            // Each color component is drawn on its own in 0 to 1, so every instance gets its own
            // color whatever its id.
            var r = Random.Range(0f, 1f);
            var g = Random.Range(0f, 1f);
            var b = Random.Range(0f, 1f);
            Color = new Color(r, g, b);
        }
    }

    public class TestItemsLinkedListPool : RectItemsLinkedListPool<TestLinkedItem, TestDataLinked>
    {
        private void Reinit()
        {
            // Builds ten entries with ids 0 to 9; the list is replaced, not cleared.
            _data = new()
            {
                new TestDataLinked(0),
                new TestDataLinked(1),
                new TestDataLinked(2),
                new TestDataLinked(3),
                new TestDataLinked(4),
                new TestDataLinked(5),
                new TestDataLinked(6),
                new TestDataLinked(7),
                new TestDataLinked(8),
                new TestDataLinked(9)
            };
        }

        private void RefreshThis()
        {
            RefreshList(_data);
        }

        private void ReplaceTwo()
        {
            // With fewer than two entries the loop below could never find a second, distinct index
            // and would not end.
            if (_data.Count < 2)
            {
                return;
            }

            int ind0 = Random.Range(0, _data.Count);
            int ind1;
            do
            {
                ind1 = Random.Range(0, _data.Count);
            } while (ind0 == ind1);

            (_data[ind0], _data[ind1]) = (_data[ind1], _data[ind0]);
            RefreshThis();
        }

        private void ReplaceRandomAll()
        {
            // Shuffles by sorting on a random key per entry; OrderBy is stable, so entries with
            // equal keys keep their previous order.
            _data = _data.OrderBy(r => Random.Range(0, 100000)).ToList();
            RefreshThis();
        }

        private void AddItem()
        {
            int randomData;
            do
            {
                // Retries until the id is unused, which keeps EqualsItem matches unique.
                randomData = Random.Range(0, 10000);
            } while (_data.Any(d => d.Id == randomData));

            _data.Add(new TestDataLinked(randomData));
            RefreshThis();
        }

        private void RemoveItem()
        {
            _data.RemoveAt(Random.Range(0, _data.Count));
            RefreshThis();
        }

        private System.Collections.Generic.List<TestDataLinked> _data = new();
    }

    public class TestLinkedItem : MonoBehaviour, IPoolableLinkedItem<TestDataLinked>
    {
        public GameObject GameObject => gameObject;
        public TestDataLinked Data { get; set; }
        public IMoveableModule Moveable { get; set; }
        public bool Linked { get; set; }

        [SerializeField]
        private TMP_Text _text;

        [SerializeField]
        private Image _image;

        private void Awake()
        {
            Moveable = GetComponent<IMoveableModule>();
        }

        /// <summary>
        /// Updates only the visuals; ItemsLinkedListPool assigns Data before SetInfo calls this.
        /// </summary>
        public void SetData(TestDataLinked data, int index)
        {
            _text.text = data.Id.ToString();
            _image.color = data.Color;
        }

        public bool EqualsItem(TestDataLinked data)
        {
            // Identity is by Id only, so a swapped entry matches the view that already shows it.
            return data.Id == this.Data.Id;
        }
    }
}
