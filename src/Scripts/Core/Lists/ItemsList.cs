/*
 * Fills a fixed set of item views found under this object with data and never creates new ones.
 * The views are collected once at awake through GetFirstViewItems. RefreshList then activates and
 * fills them in the order returned, and drops any data beyond the view count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using org.ElvoMex.Core;

namespace org.ElvoMex.Tools.Lists
{
    public abstract class ItemsList<T, TK> : Binder where T : IPoolableItem<TK>
    {
        public ItemsList()
        {
            // AwakeThis runs through AddAwake; until it runs, the view array is empty and
            // RefreshList fills nothing.
            AddAwake(AwakeThis);
        }

        /// <summary>
        /// Nothing in this class changes this flag, so views beyond the data count keep their
        /// current active state.
        /// </summary>
        private bool disableWithoutData = false;

        private T[] _itemsView = Array.Empty<T>();

        protected void AwakeThis()
        {
            _itemsView = GetFirstViewItems();
        }

        public virtual void RefreshList(List<TK> itemsData)
        {
            if (itemsData.Count > _itemsView.Length)
            {
                // Example: five views and seven entries keep only the first five entries, so the
                // last two are not shown.
                itemsData = itemsData.Take(_itemsView.Length).ToList();
            }

            for (var i = 0; i < itemsData.Count; i++)
            {
                _itemsView[i].GameObject.SetActive(true);
                SetInfo(_itemsView[i], itemsData[i], i);
            }

            if (disableWithoutData)
            {
                for (var i = itemsData.Count; i < _itemsView.Length; i++)
                {
                    _itemsView[i].GameObject.SetActive(false);
                }
            }
        }

        [CanBeNull]
        public T GetItemView(int index)
        {
            // An index out of range logs an error and returns default, which is null for reference
            // types.
            if (index >= _itemsView.Length || index < 0)
            {
                Log.Error("Такого элемента нет");
                return default;
            }

            return _itemsView[index];
        }

        public T[] GetAllItems()
        {
            return _itemsView;
        }

        protected virtual T[] GetFirstViewItems()
        {
            return GetComponentsInChildren<T>();
        }

        protected virtual void SetInfo(T itemView, TK itemData, int index)
        {
            itemView.SetData(itemData, index);
        }
    }
}
