/*
 * Each time Index is set, publishes this object's transform to the shared model under a key built
 * from the index; index 2 stores it as "P2Anchor".
 */
using static org.ElvoMex.Core.Settings;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class PlayerAnchor : MonoBehaviour, IIndexed
    {
        private int _index;
        public int Index {
            get => _index;
            set {
                _index = value;
                org.ElvoMex.Core.Settings.Model.Set($"P{_index}Anchor", transform);
            }
        }
    }
}
