using System.Collections.Generic;

namespace SolreTec.Common.Internal.LocalServer
{
    // Game data held in memory for the time the program runs.
    public class GameDataHoldRuntime<T, TK> : IGameDataHold<T, TK>
    {
        private readonly Dictionary<T, TK> _data = new Dictionary<T, TK>();

        public void SaveData(T key, TK data) => _data[key] = data;

        public TK LoadData(T key) => _data.TryGetValue(key, out var data) ? data : default;

        public void RemoveData(T key) => _data.Remove(key);

        public Dictionary<T, TK> LoadAllData() => new Dictionary<T, TK>(_data);
    }
}
