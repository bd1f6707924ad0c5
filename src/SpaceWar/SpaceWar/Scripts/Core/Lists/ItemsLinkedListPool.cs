/*
 * Refreshes the pool while keeping each data entry on the item that already shows it. Active items
 * are matched to entries with EqualsItem. An unmatched entry takes an inactive pooled item or a
 * new one. Every item in use is positioned through its move module, and items left unlinked get
 * default data and are hidden.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
    public abstract class ItemsLinkedListPool<T, TK> : ItemsListPool<T, TK> where T : IPoolableLinkedItem<TK>
    {
        public override void RefreshList(List<TK> itemsData)
        {
            CountDataToSetObj = itemsData.Count;
            // Snapshot of the items active before this pass. Only these can be matched, so an item
            // activated during the loop is not matched again.
            var linkedItems = GetListUI.Where(l => l.GameObject.activeSelf).ToList();
            // Clearing every link flag first means any item not claimed in the loop is released by
            // the pass at the end.
            GetListUI.ForEach(l => l.Linked = false);
            for (var index = 0; index < itemsData.Count; index++)
            {
                var existingItem =
                    linkedItems.FirstOrDefault(item => item.EqualsItem(itemsData[index]));
                var isNew = false;
                if (existingItem is null)
                {
                    existingItem = GetListUI.FirstOrDefault(ui => !ui.GameObject.activeSelf) ?? CreateItemUI();
                    isNew = true;
                }

                existingItem.Data = itemsData[index];
                existingItem.Linked = true;
                // isNew makes a newly assigned item jump straight to its slot, while a reused item
                // is asked to move from where it is now.
                existingItem.Moveable.MoveTo(GetPosItem(index), isNew, index);
                SetInfo(existingItem, itemsData[index], index);
                SetActiveObject(existingItem, true);
            }

            GetListUI.ForEach(item =>
            {
                if (!item.Linked)
                {
                    item.Data = GetDefaultNullData();
                    SetActiveObject(item, false);
                }
            });
        }

        protected abstract Vector3 GetPosItem(int index);

        protected virtual TK GetDefaultNullData()
        {
            return default;
        }

        protected virtual void SetActiveObject(T obj, bool active)
        {
            obj.GameObject.SetActive(active);
        }
    }
}
