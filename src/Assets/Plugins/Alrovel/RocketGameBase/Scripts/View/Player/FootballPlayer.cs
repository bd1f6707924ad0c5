/*
 * Plays a player's win sequence on a fixed timeline after checking that the bet really won;
 * otherwise the player is set back to Ready.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Lists;
using RocketFootball.Animations;
using RocketGame;
using RocketGame.UI.Players;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.UI.Player
{
    public class FootballPlayer : RocketPlayer
    {
        protected override void ShowWinAnim()
        {
            var bet = PilotBet;
            if (bet == null || bet.Status != SolreTec.Common.Internal.Middleware.MwBetStatus.Win)
            {
                SetState(EPilotPlayerStateType.Ready, false);
                Log.Error($"Player {Index} win event fail. NULL={bet == null}, Status={bet?.Status}");
                return;
            }

            Model.EventManager.Invoke("OnSoundManagerPlay", "you_win");

            SetState(EPilotPlayerStateType.Win, false);

            // The balance counter duration comes from the win amount and also stretches the wait
            // before EndWinAnim.
            var timeOut = RocketCfg.GetTimeCounterFromValue(bet.Win);

            Model.EventManager.Invoke(SolreTec.CommonUtils.Event(Index, "BalanceAnimCounterWithDelay"), 2.75f, timeOut);

            // StartWinAnim runs at 0.25 s, the status becomes WinInfo at 1.25 s, and EndWinAnim
            // follows 1.5 + timeOut s later, so a timeOut of 2 ends the sequence at 4.75 s.
            Path = CPath.Create().Wait(0.25f)
                .Action(StartWinAnim)
                .Wait(1)
                .Action(() => Model.Set(SolreTec.CommonUtils.Field(Index, "Status"), EPilotPlayerStateType.WinInfo))
                .Wait(1.5f + timeOut)
                .Action(EndWinAnim);
        }

    }
}
