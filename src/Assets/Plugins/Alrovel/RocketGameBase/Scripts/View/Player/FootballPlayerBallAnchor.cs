/*
 * Each time Index is set, this transform is published under a model key built from it, so index 2
 * gives "P2BallAnchor".
 */
using static org.ElvoMex.Core.Settings;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;

namespace RocketFootball.UI.Player
{
    public class FootballPlayerBallAnchor : MonoBehaviour, IIndexed
    {
        public int Index
        {
            get => _index;
            set
            {
                _index = value;
                Model.Set($"P{_index}BallAnchor", transform);
            }
        }

        private int _index;
    }
}
