/*
 * Base state for the main gameplay machine that fans shared events out to the per-player state
 * machines. The constructor binds restart, disconnect and state-change events, and each one
 * forwards an event name to every machine in the "playerfsms" list. It also binds a button handler
 * that toggles the help panel flag.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.DEvent;
using org.ElvoMex.Core.FiniteStateMachine;

namespace SolreTec.Common.SingleGames
{
    public abstract class AMainState : FSMState
    {
        
        /// <summary>
        /// Read from the model on each access, with an empty list as the default, so callers see
        /// the list as it is now.
        /// </summary>
        protected List<FSM> FSMS => Model.Get<List<FSM>>("playerfsms", new List<FSM>());

        public AMainState()
        {
            Bind("OnRestartEvent", OnRestartEvent);
            Bind("OnDisconnect", OnDisconnect);
            Bind("OnStateChanged", __OnStateChanged);
            Bind<string>("OnBtn", OnBtn);
        }
        
        protected FSM GetFSM(int playerIndex)
        {
            // Looks up one player's machine under a key built by CommonUtils.Field. A missing
            // machine is logged as a warning and returned as null.
            var fsm = Model.Get<FSM>(CommonUtils.Field(playerIndex, "PlayerFsm"));
            
            if (fsm == null)
            {
                Log.Warn($"Player {playerIndex} FSM not found!");
            }

            return fsm;
        }
        
        protected void InvokeAllPlayers(string eventName, params object[] args)
        {
            FSMS.ForEach(fsm =>
            {
                fsm.Invoke(eventName, args);
            });
        }

        protected void OnRestartEvent()
        {
            Log.Info("OnRestartEvent");
            InvokeAllPlayers("OnDisconnect");
        }

        protected void OnDisconnect()
        {
            Log.Info("OnDisconnectEvent");
            InvokeAllPlayers("OnDisconnect");
        }
        
        public void __OnStateChanged()
        {
            InvokeAllPlayers("OnStateChanged");
        }

        public void OnBtn(string btnName)
        {
            if (btnName == "Help")
            {
                Model.Set("HelpVisible", !Model.GetBool("HelpVisible"));
            }
        }
        
    }
}
