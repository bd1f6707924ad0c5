/*
 * Maps game types and prefab types to Unity prefabs through serialized lists. GamePrefabsHolder
 * keeps GamePrefabsData assets, each tagged with one EGameType. A lookup picks the first asset
 * with the requested game type, then the first item in it with the requested prefab type. A miss
 * at either step gives null. GamePrefabCollection and GamePrefabCollectionData instead map a game
 * type straight to one prefab through GamePrefabData pairs. Both ScriptableObjects fill an empty
 * list in Awake with one null-prefab entry per enum value, so a new asset gets a slot for each
 * value to fill in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SolreTec.Common.CylarelPrefabs
{
    /// <summary>
    /// One slot of a GamePrefabsData asset, pairing a prefab type with the prefab to use for it;
    /// the prefab may be left null.
    /// </summary>
    [Serializable]
    public class GamePrefabItem
    {
        [SerializeField] private EGamePrefabType _prefabType;
        [SerializeField] private GameObject _prefab;
        
        public EGamePrefabType PrefabType => _prefabType;
        public GameObject Prefab => _prefab;

        public GamePrefabItem(EGamePrefabType prefabType, GameObject prefab)
        {
            _prefabType = prefabType;
            _prefab = prefab;
        }
    }
    
    /// <summary>
    /// Per-game set of prefabs, one entry per EGamePrefabType, picked by GamePrefabsHolder through
    /// GameType.
    /// </summary>
    [CreateAssetMenu(menuName = "ZalmeNo/Common/GamePrefabs", fileName = "GamePrefabs_")]
    public class GamePrefabsData : ScriptableObject
    {
        [SerializeField] private EGameType _gameType;
        [SerializeField] private List<GamePrefabItem> _items;

        public EGameType GameType => _gameType;

        private void Awake()
        {
            // A list that already has entries is kept as is, so enum values added later get no
            // slot in existing assets; only a null or empty list is seeded.
            if(_items != null && _items.Count != 0)
                return;
            
            _items = new List<GamePrefabItem>();
            
            foreach (var item in Enum.GetValues(typeof(EGamePrefabType)))
            {
                _items.Add(new GamePrefabItem((EGamePrefabType)item, null));
            }
        }

        /// <summary>
        /// The first entry with the type wins over any duplicates, and a missing entry or an
        /// unassigned prefab both return null.
        /// </summary>
        public GameObject GetObject(EGamePrefabType type) => _items.FirstOrDefault(c => c.PrefabType == type)?.Prefab;
    }

    /// <summary>
    /// Scene-wide access point for per-game prefab sets, exposed through Instance once its awake
    /// callback has run.
    /// </summary>
    public class GamePrefabsHolder : MonoBehaviourTool
    {
        [SerializeField] private List<GamePrefabsData> _gamePrefabCollections;
        
        public static GamePrefabsHolder Instance { get; private set; }

        public GamePrefabsHolder()
        {
            AddAwake(AwakeThis);
            AddDestroy(DestroyThis);
        }

        private void AwakeThis()
        {
            // The first holder to wake becomes Instance and survives scene loads; any later one
            // removes its own component.
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(this);
            }
            else
                Destroy(this);
        }

        private void DestroyThis()
        {
            // Only the registered holder clears Instance, so destroying a duplicate leaves the
            // live one in place.
            if(Instance == this)
                Instance = null;
        }

        /// <summary>
        /// Two-stage lookup: first asset whose GameType matches, then its prefab of the given type;
        /// null if no asset has that game type.
        /// </summary>
        public GameObject GetObject(EGameType gameType, EGamePrefabType prefabType) =>
            _gamePrefabCollections.FirstOrDefault(prefab => prefab.GameType == gameType)?.GetObject(prefabType);
    }
    
    [CreateAssetMenu(menuName = "ZalmeNo/Common/GamePrefabCollection", fileName = "GPC_")]
    public class GamePrefabCollection : ScriptableObject
    {
        [SerializeField] private List<GamePrefabData> _items;

        private void Awake()
        {
            if(_items != null && _items.Count != 0)
                return;
            
            _items = new List<GamePrefabData>();
            foreach (var item in Enum.GetValues(typeof(EGameType)))
            {
                _items.Add(new GamePrefabData((EGameType)item, null));
            }
        }
        
        /// <summary>
        /// Returns the first entry for the game type, or null when the type is absent or its prefab
        /// is unassigned.
        /// </summary>
        public GameObject GetObject(EGameType type) => _items.FirstOrDefault(c => c.GameType == type)?.Prefab;
        
        /// <summary>
        /// Rebuilds the Unknown entry to reuse the Rocket prefab, e.g. [Unknown:null, Rocket:R]
        /// becomes [Unknown:R, Rocket:R]; putting it at index 0 makes it the one GetObject finds
        /// first.
        /// </summary>
        private void SetRocketAsDefault()
        {
            var defaultPrefab = _items.FirstOrDefault(i => i.GameType == EGameType.Unknown);
            var rocket = _items.FirstOrDefault(i => i.GameType == EGameType.Rocket);
            _items.Remove(defaultPrefab);
            _items.Insert(0, new GamePrefabData(EGameType.Unknown, rocket?.Prefab));
        }
    }

    [Serializable]
    public class GamePrefabCollectionData
    {
        [SerializeField] private List<GamePrefabData> _items;

        public GameObject GetObject(EGameType type) => _items.FirstOrDefault(c => c.GameType == type)?.Prefab;
    }

    [Serializable]
    public class GamePrefabData
    {
        [SerializeField] private EGameType _gameType;
        [SerializeField] private GameObject _prefab;

        public EGameType GameType => _gameType;
        public GameObject Prefab => _prefab;

        public GamePrefabData(EGameType gameType, GameObject prefab)
        {
            _gameType = gameType;
            _prefab = prefab;
        }

        /// <summary>
        /// The copy holds the same prefab reference; only the wrapper is new.
        /// </summary>
        public GamePrefabData Clone()
        {
            return new GamePrefabData(_gameType, _prefab);
        }
    }
}
