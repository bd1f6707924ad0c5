/*
 * Polls the server for rocket state and publishes the filtered bot list into the model. Each
 * Request builds a rocket request for current bets, jackpots and state, wrapped with the player
 * count, and ApplyResponse passes the round bets to HandleBots. When device names update, the
 * cached "RawBots" are run through HandleBots again, so bets whose names arrive late appear
 * without waiting for the next poll.
 */
using SolreTec.Common.Internal.Client;
using System;
using System.Linq;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using SolreTec.Common;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame
{
	public class RocketGameUpdater : GameUpdater
	{
		private RocketBetInfoRoundList _betInfoRoundList = new RocketBetInfoRoundList();
		
		protected IGameClientRequester<MwRocketRequest> Client => Model.Get<IGameClientRequester<MwRocketRequest>>("RocketGameClient");

		public RocketGameUpdater(DynamicModel model, IGameClientMainRequester gameClient, bool needGoToDisconnect = true)
			: base(model, gameClient, needGoToDisconnect)
		{
			model.EventManager.Bind("OnDeviceNamesUpdated", OnRefreshRawBots);
		}
		
		/// <summary>
		/// Unbinds the name-update handler so it no longer fires into this updater after disposal.
		/// </summary>
		public override void Dispose()
		{
			Model.EventManager.UnBind("OnDeviceNamesUpdated", OnRefreshRawBots);
			base.Dispose();
		}
		
		protected override IObservable<MwResponse> Request()
		{
			// The ping time is local time as a Windows file time, in 100-nanosecond ticks since
			// 1601.
			MwRocketRequest mwRocketRequest = new MwRocketRequest()
			{
				GamePing = new PPing()
				{
					Time = (ulong) DateTime.Now.ToFileTime()
				},
				RequestCurrentBets = true,
				RequestJackpotsInfo = true,
				RequestState = true,
				RequestNeighborsCount = 10
			};
			MwRequest mware = new MwRequest()
			{
				Module = PModule.PGamesPilot,
				PlayersCount = new PPlayersCount()
				{
					PlayerCount = (uint) Model.GetInt("PlayersCount")
				},
				SkipFormats = true
			};
			this.InsertMetric(mware);
			return this.Client.Request(mwRocketRequest, mware, true, 0, false);
		}

		protected override void ApplyResponse(MwResponse res)
		{
			if (res.ResponseRocket == null)
			{
				GameUpdater.Log.Warn(string.Format("res.Pilot IS NULL {0}", res));
			}
			else
			{
				HandleBots(res.ResponseRocket.RoundBets);
			}
		}

		private void OnRefreshRawBots()
		{
			HandleBots(Model.Get<MwRoundBet[]>("RawBots"));
		}

		private void HandleBots(MwRoundBet[] bots)
		{
			Model.Set("RawBots", bots);
			var state = Model.Get<MwGameState>("State");
			// Drops our own bet, which must match both client and device id, and any bet whose
			// device name is still unknown, then converts the rest. The result updates the round
			// list tied to the current state's UniqueId.
			Model.Set("Bots",
				_betInfoRoundList.UpdateList(state.UniqueId, 
					bots
					.Where(b => 
						(b.ClientId != GameClient.ClientId || b.DeviceId != GameClient.DeviceId) 
						&& !string.IsNullOrEmpty(DeviceNamesCache.GetName(b.ClientId, b.DeviceId)))
					.Select(b => 
						RocketUtils.BotToRocketBetInfo(b, DeviceNamesCache.GetName(b.ClientId, b.DeviceId)))
					.ToList()));
		}
	}
}
