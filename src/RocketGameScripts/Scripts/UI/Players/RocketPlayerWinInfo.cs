/*
 * Shows the multiplier and win amount of one player's bet. It refreshes on enable and whenever the
 * indexed "PilotBet" field changes, and with no bet the previous texts stay.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using SolreTec;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players {
    public class RocketPlayerWinInfo : AIndexedBinder {
        [SerializeField] protected TMP_Text _tKf;
        [SerializeField] protected TMP_Text _tWin;

        protected MwBet PilotBet => Model.Get<MwBet>(CommonUtils.Field(Index, "PilotBet"));
        protected string Currency => Model.GetString(CommonUtils.Field(Index, "Currency"));

        public RocketPlayerWinInfo() {
            // Refreshes each time the object is enabled, so it shows the current bet when it
            // appears.
            AddEnable(OnPilotBetChanged);
        }
        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "PilotBet")), OnPilotBetChanged);
        }

        protected override void Unbind() {
            base.Unbind();
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "PilotBet")), OnPilotBetChanged);
        }


        protected virtual void OnPilotBetChanged() {
            if (PilotBet == null) {
                return;
            }
            
            // The multiplier goes through the "app.values.format.kf" text format, and the win is
            // formatted with the player's currency.
            _tKf.text = Text.Get("app.values.format.kf", new TextFormatValue(PilotBet.Kf));
            _tWin.text = GameUtils.GetFormattedValueString(PilotBet.Win, Currency);
        }
    }
}
