/*
 * Key-value store for game data: save, load and remove one entry by key, or load all entries as a
 * dictionary.
 */
using System.Collections.Generic;

namespace SolreTec.Common.Internal.LocalServer
{
    public interface IGameDataHold<T,TK>
    {
        void SaveData(T key, TK data);
        TK LoadData(T key);
        void RemoveData(T key);
        Dictionary<T, TK> LoadAllData();
    }
}
