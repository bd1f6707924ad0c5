/*
 * Tracks which other players' bets have already won in the current round, and raises
 * "OnManDropEvent" the first time a bet wins during Play status. Bot lists arrive through the
 * bound "OnBotsChanged" event. Entries are keyed by name, and the current device and player
 * entries are skipped. Entering bet status clears the history, so each round starts empty.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using RocketGame.UI.State;
using SolreTec.Common.GameComponents.GameEvent.GameStatuses;
using SolreTec.Common.Internal.Middleware;
namespace RocketGame
{
	public class BotsEvents: ARocketStateBehaviour
	{
		private class HistoryPlayerBet
		{
			public bool Win { get; set; }
			public string Name { get; set; }
			public bool Self { get; set; }
		}
		
		private Dictionary<string, HistoryPlayerBet> _history = new();

		protected override void SetBetStatus ()
		{
			_history.Clear();
		}

		protected override void SetPlayStatus ()
		{
		}

		protected override void SetLoseStatus ()
		{
		}

		protected override void BindOnStart()
		{
			base.BindOnStart();
			AutoBind<List<RoundBetInfo>>("OnBotsChanged", OnBotsChanged);
		}

		public void OnBotsChanged(List<RoundBetInfo> bots)
		{
			for (var i = 0; i < bots.Count; i++)
			{
				var item = bots[i];
				if (item.IsCurrentDevice || item.IsPlayer) continue;
				if (!_history.ContainsKey(item.Name))
				{
					_history.Add(item.Name, new HistoryPlayerBet()
					{
						Name = item.Name,
						Win = false
					});	
				}
				// Win is marked before the status check, so a win first seen outside Play is
				// recorded and never raises the event later in the same round.
				if (item.Win > 0 && !_history[item.Name].Win)
				{
					_history[item.Name].Win = true;
					if (StateModel?.Status != ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Play) continue; // only catch flying events, not win after lose
					Settings.Invoke("OnManDropEvent", item.Win, "", item.Name);
				}
			}
		}
	}
}
