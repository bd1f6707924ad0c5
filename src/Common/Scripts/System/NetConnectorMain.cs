/*
 * Drives the network setup scene. On Awake it replaces the shared Settings.Model and Settings.Fsm
 * with new objects and registers the six connection states, and on Start it enters the "Init"
 * state. Every frame it advances the state machine by the frame time and forwards the Return key
 * as an "OnBtn" event with the argument "EnterKey".
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.SystemSrc.CommonScenes.NetConnector.States;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public class NetConnectorMain : MonoBehaviourTool
    {
        public NetConnectorMain()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
        }

        private void AwakeThis()
        {
            Settings.Model = new SimpleModel();
            Settings.Fsm = new FSM();
            Settings.Fsm.Add(new SNetInit());
            Settings.Fsm.Add(new SNetConnectChoose());
            Settings.Fsm.Add(new SNetConnectLink());
            Settings.Fsm.Add(new SNetConnectWifi());
            Settings.Fsm.Add(new SNetCheckWifiConnect());
            Settings.Fsm.Add(new SNetSelectWifi());
        }

        private void StartThis()
        {
           Settings.Fsm.Start("Init");
        }
        
   
        
        protected override void Update()
        {
            base.Update();
            // The null-conditional call makes a frame with no state machine set do nothing.
            Settings.Fsm?.DoUpdate(Time.deltaTime);
            
            if (Input.GetKeyDown(KeyCode.Return))
            {
                Settings.Fsm?.Invoke("OnBtn", "EnterKey");
            }
        }
    }
}
