/*
 * Pools prefab instances under a parent, reusing inactive ones before instantiating more. Init
 * creates sizeStart active items; StartThis deactivates them once, guarded by _started, and
 * GetItem calls it first so a request made before the registered start still finds them inactive.
 * ResetPool deactivates every item.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using org.ElvoMex.Core;

public abstract class ObjectPool<T> : MonoBehaviourTool where T : MonoBehaviour
{
    public T prefab;

    public int sizeStart;

    public Transform parent;

    List<T> _items = new List<T>();

    bool _started;

    public ObjectPool()
    {
        AddAwake(AwakeThis);

        AddOne(StartThis, 0.05f);
    }

    void AwakeThis()
    {
        Init();
    }

    protected void Init()
    {
        this._items = new List<T>();

        for (int i = 0; i < sizeStart; i++)
        {
            CreateNewItem();
        }
    }

    protected void StartThis()
    {
        if (_started) return;
        _started = true;
        _items.ForEach(t => t.gameObject.SetActive(false));
    }

    T CreateNewItem()
    {
        T item = Object.Instantiate(prefab, parent);

        item.gameObject.SetActive(true);
        _items.Add(item);

        return item;
    }

    public T GetItem()
    {
        StartThis();
        T item = _items.FirstOrDefault(i => !i.gameObject.activeSelf);

        // Reached when the pool is empty or every item is active; the pool then grows by one.
        if (ReferenceEquals(item, null)) item = CreateNewItem();

        item.gameObject.SetActive(true);
        return item;
    }

    public int CountActive()
    {
        return _items.Count(t => t.gameObject.activeSelf);
    }

    public void ResetPool()
    {
        _items.ForEach(t => t.gameObject.SetActive(false));
    }

    public List<T> GetListAll()
    {
        // The internal list itself is returned, so changes a caller makes to it alter the pool.
        return _items;
    }
}
