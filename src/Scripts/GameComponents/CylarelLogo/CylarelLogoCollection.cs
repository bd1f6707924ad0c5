/*
 * Asset that maps each game type to its logo sprite, set up in the inspector and looked up with
 * GetLogo.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SolreTec.Common.GameComponents.CylarelLogo
{
    [CreateAssetMenu(menuName = "Cylarel/LogoCollection", fileName = "LogoCollection")]
    public class CylarelLogoCollection : ScriptableObject
    {
        [SerializeField] private List<CylarelLogoData> _logoCollection;

        public Sprite GetLogo(EGameType gameType)
        {
            // Returns the first matching entry's sprite, so a duplicate game type is shadowed by
            // the earlier one; if no entry matches, the result is null.
            return _logoCollection.FirstOrDefault(data => data.GameType == gameType)?.GameLogo;
        }
    }

    [System.Serializable]
    public class CylarelLogoData
    {
        [SerializeField] private EGameType _gameType;
        [SerializeField] private Sprite _gameLogo;
        public EGameType GameType => _gameType;
        public Sprite GameLogo => _gameLogo;
    }
}
