/*
 * Base for game client modules that apply middleware responses to a DynamicModel.
 * OnResponseHandler writes each response's balances, event and gift places into the model. The
 * protected helpers update RTP and language, jackpots, logo and client flags in CylarelConfig, and
 * the referrer id. Subclasses change behaviour through the virtual members, with PreUpdateBalance
 * as an empty hook run before each balance is written.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SystemSrc;
using SolreTec.Utils;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using static org.ElvoMex.Core.Settings;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Client {
    public abstract class AGameClientModule {
        protected log4net.ILog Log = log4net.LogManager.GetLogger("GAME");
        public DynamicModel Model { get; set; }

        protected AGameClientModule(DynamicModel model) {
            Model = model;
        }

        public virtual void OnResponseHandler(MwResponse res) {
            HandleBalance(res.Balances, res.IsExpired);
            HandleEvents(res.GameEvent);
            if (res.Gifts != null) {
                Model.Set("GiftBalls", res.Gifts.ToList());
            }
        }

        /// <summary>
        /// The stored RTP is read before it is overwritten: if old and new values are both
        /// non-empty and differ, a restart event is sent, and the first value ever set triggers no
        /// restart.
        /// </summary>
        protected virtual void UpdateInfo(string rtp, string valueFormat, string lang) {
            UpdateRtp(rtp);

            var oldRtp = Model.GetString("RTP", null);
            if (!string.IsNullOrEmpty(oldRtp) && !string.IsNullOrEmpty(rtp) && oldRtp != rtp) {
                Model.EventManager.Invoke("OnGameEvent", new PGameEvent
                {
                    Restart = new PGameEventRestart(),
                });
            }
            Model.Set("RTP", rtp);
            Model.Set("ValueFormat", valueFormat);
            GameUtils.UpdateLang(lang);
        }

        /// <summary>
        /// Writes the capitalised name to both Settings.Model and GlobalModel; a null or empty
        /// value changes nothing.
        /// </summary>
        protected void UpdateRtp(string stateName) {
            if (!string.IsNullOrEmpty(stateName)) {
                org.ElvoMex.Core.Settings.Model.Set("Name", stateName.FirstCharToUpper());
                GlobalModel.Set("Name", stateName.FirstCharToUpper());
            }
        }

        protected void HandleJackpot(PEventJackpots jps) {
            if (jps != null) {
                Model?.Set("Jackpots", jps.Jackpots.ToList());
            }
        }

        protected void UpdateFlagLogo(bool disableLogo) {
            if (CylarelConfig.Instance.CylarelConfigData == null) {
                CylarelConfig.Instance.CreateData(new CylarelConfigData {
                    DisableLogoFlag = disableLogo,
                });
            } else {
                // Saves only when the value differs, so repeated responses do not rewrite the
                // config.
                if (CylarelConfig.Instance.CylarelConfigData.DisableLogoFlag != disableLogo) {
                    CylarelConfig.Instance.CylarelConfigData.DisableLogoFlag = disableLogo;
                    CylarelConfig.Instance.Save();
                }
            }
        }

        protected void UpdateClientFlags(List<PClientFlag> flags) {
            // Creates empty data first so UpdateFlags has data to update.
            if (CylarelConfig.Instance.CylarelConfigData == null) {
                CylarelConfig.Instance.CreateData(new CylarelConfigData());
            }
            CylarelConfig.Instance.UpdateFlags(flags);
        }

        protected void UpdateReferrer(long referrerId) {
            GlobalModel.Set("HomePlayReferrerId", referrerId);
        }

        protected virtual void HandleEvents(PGameEvent gameEvent) {
            if (gameEvent == null) return;
            // TakeBet events are not logged, but every non-null event is still dispatched.
            if (null == gameEvent.TakeBet) {
                Log.Info($"<color=green>OnEventGame:</color> {gameEvent}");
            }
            Model.EventManager.Invoke("OnGameEvent", gameEvent);
        }

        public virtual string GetLogResponse(PClientResponse res) {
            return "";
        }

        protected virtual void HandleBalance(RepeatedField<PBalance> balances, bool isExpired) {
            // Skipped when the response has no balances or is expired; otherwise a failing balance
            // is logged and the rest are still applied.
            if (balances.Count == 0 || isExpired) return;
            Model.Set("AllServerBalances", balances.ToList());
            foreach (PBalance balance in balances) {
                try {
                    UpdatePlayerBalance(balance);
                } catch (System.Exception e) {
                    Log.Error($"Balance Update Error [{e}, {e.StackTrace}] for {balance}");
                }
            }
        }

        /// <summary>
        /// Model keys come from the place, so place 2 uses P2Balance. A pending clear flag resets
        /// the offset once; then value 1000 with offset 200 gives P2Balance 1200 while
        /// P2BalanceReal holds 1000.
        /// </summary>
        protected virtual void UpdatePlayerBalance(PBalance balance) {
            bool needOffset = Model.GetBool($"P{balance.Place}NeedOffsetBalanceClearOnUpdate", false);

            if (needOffset) {
                Model.Set($"P{balance.Place}NeedOffsetBalanceClearOnUpdate", false);
                Model.Set($"P{balance.Place}BalanceOffset", 0);
            }

            // Runs before any key is written, so an override still sees the previous values in the
            // model.
            PreUpdateBalance((int)balance.Place, (long)balance.Value);

            Model.Set($"P{balance.Place}Currency", balance.Currency);
            Model.SilentSet($"P{balance.Place}BalanceReal", (long)balance.Value);
            Model.Set($"P{balance.Place}Balance", (long)balance.Value + Model.GetLong($"P{balance.Place}BalanceOffset", 0L));
        }

        protected virtual void PreUpdateBalance(int place, long value) {
        }
    }
}
