/*
 * Serves as the root behaviour of the rocket game. On Awake it builds the game model with an
 * initial state and a player limit, and creates the state machine with the rocket states and the
 * common service states. On Start it creates the game client and updaters, stores them in the
 * model, and starts the machine in "Init". Every frame it advances the machine and both updaters
 * by the frame time. Status and state ticks from the base behaviour are forwarded to the states as
 * "OnStateChanged" and "OnStateTick" events. The virtual factory methods and Module let subclasses
 * swap the client, updater, state set and module.
 */
using SolreTec;
using SolreTec.Common;
using SolreTec.Common.GameComponents;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.Tools;
using SolreTec.Common.Tools.CacheDeviceNames;
using SolreTec.RocketGame.InternalRocket;
using ZalmeNo.Internal.Proto.Cylarel;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using RocketGame.UI.State;
using org.ElvoMex.Core.Games.Common; // RocketUtils

namespace RocketGame.FsmMain
{
    public class RocketGameMain : ARocketStateBehaviour
    {
        private GameUpdater _gameUpdater;
        private DeviceNamesUpdater _deviceNamesUpdater;

        protected virtual IGameClientHandler CreateRocketGameClient(DynamicModel model, IGameClientMainRequester client)
        {
            return new RocketGameClient(model, client, new MiddlewareConverterRocket(), PModule.PGamesPilot, null);
        }

        protected virtual PModule Module => PModule.PGamesPilot;
        
        public RocketGameMain()
        {
            AddAwake(Init);
            AddStart(StartFsm);
            AddUpdate(UpdateThis);
            AddDestroy(DestroyThis);
        }
        
        private void Init()
        {
            var config = new Dictionary<string, object>
            {
                {"State", new MwGameState()},
                {"MaxPlayerCount", 8}
            };

            // The model and FSM are stored in Settings, so the state constructors below receive
            // this model.
            Settings.Model = new GameModel(config);
            Settings.Fsm = new FSM();
            CreateFsm(Settings.Fsm);
        }

        protected virtual void CreateFsm(FSM fsm)
        {
            // Adds the states named "Init", "Ready", "Play", "PlayTurbo" and "Lose". These names
            // are the ones used by the Change calls inside the states.
            fsm.Add(new SInitRocket(Settings.Model));
            fsm.Add(new SReady(Settings.Model));
            fsm.Add(new SPlay(Settings.Model));
            fsm.Add(new SPlayTurbo(Settings.Model));
            fsm.Add(new SLose(Settings.Model));
            CommonUtils.AddServiceStates(fsm);
        }

        protected virtual GameUpdater CreateGameUpdater(DynamicModel model, IGameClientMainRequester client)
        {
            return new RocketGameUpdater(model, client, true);
        }
        
        private void StartFsm()
        {
            // The client has to exist first, because the "Init" state reads "RocketGameClient"
            // from the model to request game info.
            SetGameClient();
            Settings.Fsm.Start("Init");
            CursorUtils.DisableCursor();
        }

        private void SetGameClient()
        {
            IGameClientHandler client = CreateRocketGameClient(Settings.Model, GlobalModelFields.MainGameClient);
            // Links the new handler to the shared main client and publishes both under model keys
            // that other code looks up by name.
            GlobalModelFields.MainGameClient.ClientHandler = client;
            Settings.Model.Set("RocketGameClient", client);
            Settings.Model.Set("GameClient", GlobalModelFields.MainGameClient);
            Settings.Model.Set("DeviceNamesCache", DeviceNamesCache.Instance);

            _deviceNamesUpdater = new DeviceNamesUpdater(DeviceNamesCache.Instance, GlobalModelFields.MainGameClient,
                Module, Settings.Model);
            _gameUpdater = CreateGameUpdater(Settings.Model, GlobalModelFields.MainGameClient);
        }

        private void UpdateThis()
        {
            // Only the FSM is null-checked. The two updaters are expected to have been created by
            // SetGameClient before the first update.
            Settings.Fsm?.DoUpdate(UnityEngine.Time.deltaTime);
            _deviceNamesUpdater.DoUpdate(UnityEngine.Time.deltaTime);
            _gameUpdater.DoUpdate(UnityEngine.Time.deltaTime);
        }

        private void DestroyThis()
        {
            _gameUpdater?.Dispose();
        }

        protected override void ApplyState(MwGameState state)
        {
            // The base implementation runs first, and then the raw state is passed to any state
            // bound to "OnStateTick", such as SPlay's turbo check.
            base.ApplyState(state);
            Settings.Fsm.Invoke("OnStateTick", state);
        }

        protected override void SetBetStatus()
        {
            // All three status changes send the same event. Each state reads State.Status itself
            // to decide whether to switch.
            Settings.Fsm.Invoke("OnStateChanged");
        }

        protected override void SetPlayStatus()
        {
            Settings.Fsm.Invoke("OnStateChanged");
        }

        protected override void SetLoseStatus()
        {
            Settings.Fsm.Invoke("OnStateChanged");
        }
    }
}
