/*
 * Turns community jackpot game events into a UFO drop animation for this client's entries and
 * keeps displayed balances in step with it. Each win is first hidden through a negative balance
 * offset; when the drop text finishes, the offset is cleared and the real balance is shown.
 */
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Utils;
using SolreTec;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace RocketGame
{
    public class CommunityJackpotView : Binder
    {
        [SerializeField] private UFODrop UFO;
        
        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<PGameEvent>("OnGameEvent", OnGameEvent);
            
            AutoBind<uint>("UfoDropTextShowDone", UfoDropTextShowDone);
            AutoBind<long>("ShowIdleUfoAnimation", ShowIdleUfoAnimation);
        }

        protected virtual void OnGameEvent(PGameEvent ev)
        {
            if (ev.CommunityJackpots != null)
            {
                PlayCommunityJackpot(ev.CommunityJackpots);
            }
        }

        protected void UfoDropTextShowDone(uint player)
        {
            // Clears the hidden amount and shows the balance stored under the BalanceReal key, or
            // 0 if that key is absent.
            Model.Set("P" + player + "BalanceOffset", (long)0);
            
            Model.Set("P" + player + "Balance", Model.GetLong("P" + player + "BalanceReal", 0));
        }
        
        private void PlayCommunityJackpot(PGameEventCommunityJackpots communityJackpot)
        {
            Log.Info(string.Format("CommunityJackpotController.PlayCommunityJackpot: {0}", communityJackpot));
            
            // Blocks the idle UFO animation while this drop plays.
            Model.Set("IdleUfoBlockedByAnotherUfo", true);

            // Keeps only entries whose Token equals this client's token.
            var jps = communityJackpot.Jackpots.Where(j => j.Token.Equals(GlobalModelFields.Token)).ToList();
            
            var ufoData = new UFODrop.UFOPlData[jps.Count];
            for (int i = 0; i < jps.Count; i++)
            {
                ufoData[i].PlayerID = jps[i].Place;
                ufoData[i].Amount = jps[i].Amount;

                // Lowers the displayed balance by the win until UfoDropTextShowDone clears the
                // offset.
                Model.SilentSet("P" + ufoData[i].PlayerID + "BalanceOffset", -ufoData[i].Amount);
            }

            // Fix error, if win == 0
            if (ufoData.Length == 0 && UFO.IsPlaying)
            {
                return;
            }
            
            UFO.Play(ufoData);
        }

        private void ShowIdleUfoAnimation(long reward)
        {
            UFO.PlayIdleNoBets(reward);
        }
    }
}
