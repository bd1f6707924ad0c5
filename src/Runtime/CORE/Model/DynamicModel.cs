/*
 * Stores named values. Set fires "On" + key + "Changed" only when the value really changes,
 * SilentSet never fires, and Refresh fires with the stored value. The typed getters convert
 * through EventManager.Convert and return their default for a missing or null entry. Events go
 * through the model's own EventManager, which also serves Invoke.
 */
using System.Collections.Generic;
using org.ElvoMex.Core.DEvent;

namespace org.ElvoMex.Core.Model
{
    // Key/value store: a change of field X fires "OnXChanged" with the new value.
    public class DynamicModel : IEventInvoke
    {
        private readonly Dictionary<string, object> _fields;

        public DynamicModel() : this(null)
        {
        }

        public DynamicModel(Dictionary<string, object> fields)
        {
            // The given dictionary is copied, so later changes to it do not reach the model.
            _fields = fields == null ? new Dictionary<string, object>() : new Dictionary<string, object>(fields);
        }

        public EventManager EventManager { get; } = new();

        public bool ContainsKey(string key) => _fields.ContainsKey(key);

        public void Set(string key, object value)
        {
            // Setting an equal value, by Equals, fires nothing. A first Set of a new key always
            // fires, even with null.
            if (_fields.TryGetValue(key, out var old) && Equals(old, value))
            {
                return;
            }

            _fields[key] = value;
            Refresh(key);
        }

        public void SilentSet(string key, object value) => _fields[key] = value;

        /// <summary>
        /// The key "Skin" fires "OnSkinChanged" with the stored value as the only argument.
        /// </summary>
        public void Refresh(string key) => EventManager.Invoke("On" + key + "Changed", Get<object>(key));

        public T Get<T>(string key, T def = default)
        {
            // A stored null counts as missing and returns def. A stored value that does not
            // convert makes Convert throw.
            return _fields.TryGetValue(key, out var value) && value != null ? EventManager.Convert<T>(value) : def;
        }

        public int GetInt(string key, int def = 0) => Get(key, def);
        public long GetLong(string key, long def = 0) => Get(key, def);
        public bool GetBool(string key, bool def = false) => Get(key, def);
        public string GetString(string key, string def = null) => Get(key, def);
        public int[] GetArrayOfInt(string key, int[] def = null) => Get(key, def);

        // The stored list itself (a missing list is stored first), so callers may change it in place.
        public List<T> GetList<T>(string key, List<T> def = null)
        {
            var list = Get<List<T>>(key);
            // A missing list with no def returns null and stores nothing.
            if (list == null && def != null)
            {
                _fields[key] = list = def;
            }

            return list;
        }

        public void Invoke(string eventName, params object[] args) => EventManager.Invoke(eventName, args);
    }

    public class SimpleModel : DynamicModel
    {
    }
}
