using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.RocketGame.PilotCommon
{
    // The min-bet marks of a jackpot: one per seat (seat 1 first), lit while that seat's bet reaches the jackpot's
    // minimum bet; the panel is hidden for a jackpot without one.
    public class JpMinBetPlayerPanel : Binder
    {
        [SerializeField] private List<GameObject> _indicators;

        private long _minBet;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            for (var i = 1; i <= _indicators.Count; i++)
            {
                AutoBind($"OnP{i}BetChanged", Refresh);
            }

            Refresh();
        }

        public void UpdateIndicators(long minBet)
        {
            _minBet = minBet;
            Refresh();
        }

        private void Refresh()
        {
            gameObject.SetActive(_minBet > 0);
            for (var i = 0; i < _indicators.Count; i++)
            {
                _indicators[i].SetActive(Model.GetLong($"P{i + 1}Bet") >= _minBet);
            }
        }
    }
}
