/*
 * Grows a pool of prefab instances on demand and maps a data list onto it in order. Awake can
 * create inactive instances in advance. RefreshList activates and fills one instance per entry,
 * creates more when the pool is short, and hides the rest without destroying them. The reactive
 * subclasses bind a model change event in Start, refill from the model and unbind on destroy.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public abstract class ItemsListPool<T, TK> : Binder where T : IPoolableItem<TK>
    {
        [SerializeField]
        protected GameObject itemPrefab;

        [SerializeField]
        private Transform parent;

        /// <summary>
        /// Number of inactive instances created at awake, so the first refresh needs fewer
        /// instantiations; zero or a negative value creates none.
        /// </summary>
        [SerializeField]
        private int createObjOnStart;

        public ItemsListPool()
        {
            AddAwake(AwakeThis);
        }

        /// <summary>
        /// When true, each new instance moves to the first sibling slot, so later creations appear
        /// before earlier ones in the hierarchy.
        /// </summary>
        protected virtual bool IsCreateFirst => false;

        public int CountDataToSetObj { get; protected set; }

        protected void AwakeThis()
        {
            for (int i = 0; i < createObjOnStart; i++)
            {
                CreateItemUI().GameObject.SetActive(false);
            }
        }

        public virtual void RefreshList(List<TK> itemsData)
        {
            CountDataToSetObj = itemsData.Count;
            for (int i = 0; i < itemsData.Count; i++)
            {
                // Example: with three pooled instances and five entries, two more are created
                // here, because CreateItemUI appends and index i then exists. With one entry, the
                // loop below deactivates the other two.
                if (i >= _itemsUI.Count)
                {
                    CreateItemUI();
                }

                _itemsUI[i].GameObject.SetActive(true);
                SetInfo(_itemsUI[i], itemsData[i], i);
            }

            // Surplus instances are only hidden, so a later, larger refresh can reuse them.
            for (int i = itemsData.Count; i < _itemsUI.Count; i++)
            {
                _itemsUI[i].GameObject.SetActive(false);
            }
        }

        public Transform Parent => parent;

        public List<T> GetListUI => _itemsUI;

        public T GetItemUI(int index)
        {
            if (index >= _itemsUI.Count || index < 0)
            {
                Log.Error("Такого элемента нет");
                return default;
            }

            return _itemsUI[index];
        }

        public void ResetPool()
        {
            _itemsUI.ForEach(item =>
            {
                item.GameObject.SetActive(false);
                item.GameObject.transform.SetParent(parent);
            });
        }

        public void DisablePrefab()
        {
            // Instantiate copies the prefab's active state, so instances created after this call
            // start inactive until RefreshList activates them.
            itemPrefab.gameObject.SetActive(false);
        }

        protected virtual void SetInfo(T itemUI,
            TK itemData,
            int index)
        {
            itemUI.SetData(itemData, index);
        }

        protected T CreateItemUI()
        {
            // Instances go under parent when it is assigned, otherwise under this object.
            var t = parent ? parent : transform;
            var item = UnityEngine.Object.Instantiate(itemPrefab, t).GetComponent<T>();
            _itemsUI.Add(item);
            // The name uses the count after Add, so names run Item_1, Item_2 and so on.
            item.GameObject.name = $"Item_{_itemsUI.Count}";
            if (IsCreateFirst)
            {
                item.GameObject.transform.SetSiblingIndex(0);
            }

            return item;
        }

        /// <summary>
        /// Initialized in its declaration, so the list exists before the constructor and Awake run.
        /// </summary>
        private readonly List<T> _itemsUI = new();
    }

    public abstract class ItemsListPoolReactive<T, TK> : ItemsListPool<T, TK> where T : IPoolableItem<TK>
    {
        /// <summary>
        /// Model field name whose list is read and whose change event triggers a refill.
        /// </summary>
        protected abstract string Field { get; }

        public ItemsListPoolReactive()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        protected virtual void StartThis()
        {
            // Binding before the first UpdateList fills the list once at start and again on each
            // change event for Field.
            Model.EventManager.Bind(Constants.OnChanged(Field), UpdateList);
            UpdateList();
        }

        protected virtual void OnDestroyThis()
        {
            Model.EventManager.UnBind(Constants.OnChanged(Field), UpdateList);
        }

        protected virtual void UpdateList()
        {
            // An empty list is passed as the default value, and an empty refresh hides every
            // instance.
            RefreshList(Model.GetList<TK>(Field, new List<TK>()));
        }
    }

    /// <summary>
    /// Uses the same model binding as ItemsListPoolReactive, but over the fixed views of ItemsList,
    /// so entries beyond the view count are dropped.
    /// </summary>
    public abstract class ItemsListReactive<T, TK> : ItemsList<T, TK> where T : IPoolableItem<TK>
    {
        protected abstract string Field { get; }

        public ItemsListReactive()
        {
            AddStart(StartThis);
            AddDestroy(OnDestroyThis);
        }

        private void StartThis()
        {
            Model.EventManager.Bind(Constants.OnChanged(Field), UpdateList);
            UpdateList();
        }

        private void OnDestroyThis()
        {
            Model.EventManager.UnBind(Constants.OnChanged(Field), UpdateList);
        }

        protected virtual void UpdateList()
        {
            RefreshList(Model.GetList<TK>(Field, new List<TK>()));
        }
    }
}
