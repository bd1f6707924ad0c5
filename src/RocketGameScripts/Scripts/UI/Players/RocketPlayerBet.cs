/*
 * Shows one player's bet with its currency. The text is rewritten when the indexed "Bet" field
 * changes, and a background animation plays on the "OnBetAnim" event. Bind also refreshes the text
 * so it matches the current index at once.
 */
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec;
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayerBet : AIndexedBinder
    {
        [SerializeField] protected TMP_Text _tBet;
        [SerializeField] protected AxAnim _animBetBack;
        
        protected int Bet => Model.GetInt(CommonUtils.Field(Index, "Bet"));
        protected string Currency => Model.GetString(CommonUtils.Field(Index, "Currency"));

        protected override void BindOnStart() {
            base.BindOnStart();
            AutoBind("OnFormatRefresh", OnFormatRefresh);
            OnBetChanged();
        }
        
        protected override void Bind() {
            base.Bind();
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Bet")), OnBetChanged);
            // This event key is built with Field rather than Event, so senders must build it the
            // same way.
            Model.EventManager.Bind(CommonUtils.Field(Index, "OnBetAnim"), OnBetAnim);
            
            OnBetChanged();
        }

        protected override void Unbind() {
            base.Unbind();
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Bet")), OnBetChanged);
            Model.EventManager.UnBind(CommonUtils.Field(Index, "OnBetAnim"), OnBetAnim);
        }

        private void OnFormatRefresh() {
            // Asks the model to re-raise "BetIndex" for this player rather than reformatting the
            // text here.
            Model.Refresh(CommonUtils.Field(Index, "BetIndex"));
        }

        private void OnBetChanged() {
            _tBet.text = GameUtils.GetFormattedValueString(Bet, Currency);
        }

        private void OnBetAnim() {
            _animBetBack.Play();
        }
    }
}
