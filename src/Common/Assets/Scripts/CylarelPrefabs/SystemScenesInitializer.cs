/*
 * Keeps one instantiated prefab per selected game under _container, with only the current game's
 * instance active. Each instance is made the first time its game is selected, then cached and
 * reused. The method runs once at start and again whenever the bound OnCurrentSelectedGameChanged
 * event fires.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.CylarelPrefabs
{
    public class SystemScenesInitializer : Binder
    {
        [SerializeField] private GamePrefabCollection _gamePrefabCollection;
        [SerializeField] private EGamePrefabType _prefabType;
        [SerializeField] private Transform _container;
        
        private Dictionary<EGameType, GameObject> _cylarelObjectsCache = new Dictionary<EGameType, GameObject>();

        public SystemScenesInitializer()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            OnCurrentSelectedGameChanged();
            AutoBind("OnCurrentSelectedGameChanged", OnCurrentSelectedGameChanged);
        }

        private void OnCurrentSelectedGameChanged()
        {
            EnableObject(CommonUtils.CurrentSelectedGame);
        }

        private void EnableObject(EGameType gameType)
        {
            // If the holder finds no prefab, nothing is cached, so the lookup is tried again on
            // the next selection of that game.
            if (!_cylarelObjectsCache.ContainsKey(gameType))
            {
                // Needs GamePrefabsHolder.Instance to be set by the time this runs.
                var prefab = GamePrefabsHolder.Instance.GetObject(gameType, _prefabType);
                if (prefab != null)
                    _cylarelObjectsCache.Add(gameType, Instantiate(prefab, _container));
            }

            // Every cached instance is shown or hidden, so when nothing is found for the new game,
            // all of them end up inactive.
            foreach (var data in _cylarelObjectsCache)
            {
                data.Value.SetActive(data.Key == gameType);
            }
        }
    }
}
