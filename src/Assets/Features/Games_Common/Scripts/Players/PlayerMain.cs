/*
 * Per-player component that binds itself to one device slot. When UpdateDeviceData receives a new
 * index, it drops the old event binding and builds a fresh state machine through the subclass. It
 * then resets that slot's GameStats in the model, pushes the index to child IIndexed components
 * and binds to the slot's device-button event. The state machine is ticked on every update and
 * receives the device button events.
 */
using org.ElvoMex.Core.FiniteStateMachine;
using System.CodeDom.Compiler;
using SolreTec.Common.Device;
using org.ElvoMex.Core;
using UnityEngine;
using org.ElvoMex.Core.Path;
using SolreTec.GameStats;
using SolreTec.Common.Tools.Indexing;

namespace SolreTec.SingleGameCommon.Players {
    public abstract class PlayerMain : Binder {
        /// <summary>
        /// -1 means no slot is assigned yet; Bind and Unbind do nothing while it is negative, so
        /// the first UpdateDeviceData call never unbinds.
        /// </summary>
        private int _indexCurrent = -1;
        [SerializeField]
        private PlayerDisconnectMessage _disconnectMessage;
        
        private FSM _fsm;
        
        protected PlayerMain() {
            this.AddAwake(AwakeThis);
            this.AddUpdate(UpdateFsm);
            this.AddDestroy(DestroyThis);
        }
        
        protected abstract FSM CreatePlayerFsm(int playerIndex);

        public int Index {
            get { return _indexCurrent; }
        }
        
        public PlayerDisconnectMessage DisconnectMessage {
            get { return _disconnectMessage; }
        }

        protected override FSM Fsm {
            get { return _fsm; }
        }

        protected void AwakeThis() {
            DisconnectMessage.SetDisconnect(false);
        }

        protected void UpdateFsm() {
            // The machine stays null until the first UpdateDeviceData, so the null-conditional
            // skips ticking until then.
            _fsm?.DoUpdate(Time.deltaTime);
        }

        protected void DestroyThis() {
            Unbind();
        }

        public virtual void UpdateDeviceData(int index, APlayerDevice device) {
            if (index != Index) {
                // Unbind runs before _indexCurrent changes because the event name is built from
                // the old Index; Bind runs after, with the new one.
                Unbind();
                InitFsm(index);
                Model.Set(CommonUtils.Field(index, "GameStats"), new SolreTec.GameStats.GameStats());
                _indexCurrent = index;
                SetIndexToComponents();
                Bind();
            }
            // Runs on every call, even when the index is unchanged, so the connection state stays
            // current.
            DisconnectMessage.SetDisconnect(!device.IsConnected);
        }

        public virtual void SetBorderSettings(int all, int current, float areaWidth) {
            
        }

        protected virtual void InitFsm(int playerIndex) {
            var list = Model.GetList("playerfsms", new System.Collections.Generic.List<FSM>());
            // Removing the previous machine first means this player's old machine is not left in
            // the shared list beside the new one.
            list.Remove(_fsm);
            _fsm = null;
            _fsm = CreatePlayerFsm(playerIndex);
            _fsm.Name = $"Player{playerIndex}";
            list.Add(_fsm);
            Model.Set(CommonUtils.Field(playerIndex, "PlayerFsm"), _fsm);
            Model.SilentSet("playerfsms", list);
            Model.Refresh("playerfsms");
            // Starting is deferred through Path rather than done here; StartFsm enters the "Init"
            // state.
            Path = CPath.Create().Action(StartFsm);
        }

        protected virtual void StartFsm() {
            _fsm.Start("Init");
        }

        protected virtual void Unbind() {
            if (Index < 0) {
                return;
            }
            Model.EventManager.UnBind<ECustomInputCode, bool>($"OnP{Index}DeviceBtn", OnDeviceEvent);
        }

        protected virtual void Bind() {
            if (Index < 0) {
                return;
            }
            _disconnectMessage.Init(Index);
            Model.EventManager.Bind<ECustomInputCode, bool>($"OnP{Index}DeviceBtn", OnDeviceEvent);
        }

        protected virtual void SetIndexToComponents() {
            var components = GetComponentsInChildren(typeof(IIndexed), true);
            foreach (var comp in components) {
                var indexed = comp as IIndexed;
                if (indexed != null) {
                    indexed.Index = Index;
                }
            }
        }

        private void OnDeviceEvent(ECustomInputCode key, bool value) {
            _fsm.Invoke("OnDeviceEvent", new object[] {key, value});
        }
    }
}
