/*
 * Loading state that shows the loading window and mutes sound on entry, then asks a subclass for
 * game info once the client is connected. It moves on once info is applied, at least three seconds
 * have passed and the subclass reports the game ready. Subclasses supply RequestGameInfo and
 * CheckGameReady and set InfoApplied. On exit the entry flags are reversed and each player machine
 * in "playerfsms" receives OnStateChanged.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using org.ElvoMex.Core;
using org.ElvoMex.Core.DEvent;
using org.ElvoMex.Core.Dspn;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Plugin.Gameclient.Internal.RgpScripts;
using SolreTec.Common.Internal.Client;

namespace SolreTec.Common.SingleGames
{
    public abstract class SInit : FSMState
    {
        protected override DynamicModel Model => _model;
        
        protected IGameClientMainRequester MainClient => Model.Get<IGameClientMainRequester>("GameClient");
        
        public override string StateName => "Init";
        
        protected bool InfoApplied = false;
        
        protected bool InfoRequested = false;
        
        private DateTime _startTime = DateTime.Now;

        private DynamicModel _model;
        

        public SInit(DynamicModel model)
        {
            _model = model;
            AddEnter(Enter);
            AddExit(ExitThis);
            AddLoop(RequestInfo, 1, -1, "");
            AddLoop(GoToReady, 1, -1, "");
            Bind<string>("OnBtn", OnBtn);
        }
        
        public abstract void RequestGameInfo();

        public virtual void Enter()
        {
            Model.Set("LoadingWindow", true);
            GlobalModel.Set("LoadingWindow", true);
            Model.EventManager.Invoke("OnMuteSound", true);
            Model.Set("DeviceAvailable", false);
            
            // Restarting the clock here makes the three-second minimum count from each entry
            // rather than from construction.
            _startTime = DateTime.Now;
            if (MainClient.Token == null)
            {
                Log.Error("Token = null");
            }
            
            RequestInfo();
        }

        public void RequestInfo()
        {
            // The flags make repeated calls harmless: only the first call made while connected,
            // and before info is applied, reaches RequestGameInfo.
            if (InfoRequested || InfoApplied || !MainClient.Connected) return;
            
            InfoRequested = true;
            
            RequestGameInfo();
        }

        public abstract bool CheckGameReady();

        public void GoToReady()
        {
            // A pending reload into "Disconnect" sends the game to "GameBlocked" as soon as info
            // is applied, skipping both the delay and the readiness check.
            if (InfoApplied && CommonUtils.GetReloadStateName() == "Disconnect")
            {
                Parent.Change("GameBlocked");
                return;
            }
            // Example: entered at 0 s and info applied at 1 s, a call at 2 s returns here, while a
            // call at 3.2 s goes on to CheckGameReady.
            if (!InfoApplied || (DateTime.Now - _startTime).TotalSeconds < 3)
                return;
            
            if (CheckGameReady())
            {
                // Resumes the reload state when a name is returned; otherwise goes to "Ready".
                Parent.Change(CommonUtils.GetReloadStateName() ?? "Ready");
            }
        }
        
        public void OnBtn(string btnName)
        {
            if (btnName == "Help")
            {
                Model.Set("HelpVisible", !Model.GetBool("HelpVisible"));
            }
        }

        public virtual void ExitThis()
        {
            Model.Set("LoadingWindow", false);
            GlobalModel.Set("LoadingWindow", false);
            Model.Set("DeviceAvailable", true);
            Model.EventManager.Invoke("OnMuteSound", false);
            Model.Get<List<FSM>>("playerfsms", new List<FSM>()).ForEach(fsm =>
            {
                fsm.Invoke("OnStateChanged");
            });
        }
    }
}
