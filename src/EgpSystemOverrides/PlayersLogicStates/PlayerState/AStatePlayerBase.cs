/*
 * Base for each player's logic states. It gives typed access to that player's slice of the model
 * (bet, balances, stats, bet index and input timing), stored under keys built from PlayerIndex. It
 * tracks press state for the first, second and double buttons and records input times. It also
 * offers a balance check that can redirect to "Error", and logging helpers that tag each message
 * with the player and real balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Core.DEvent;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Core.Utils;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Utils;
using SolreTec.GameStats;
using UnityEngine;

namespace SolreTec.Common.SingleGames
{
    public abstract class AStatePlayerBase : FSMState
    {
        protected override DynamicModel Model => _model;
        
        protected ILog Log { get; } = LogManager.GetLogger("PLAYERS_LOGIC");
        
        private DynamicModel _model;
        
        protected AStatePlayerBase(int playerIndex, DynamicModel model)
        {
            _model = model;
            PlayerIndex = playerIndex;
            
            AddEnter(EnterDebug);

            // Both handlers are bound to the same device event: one updates long-press tracking
            // and the other updates the last input time.
            Bind<ECustomInputCode, bool>("OnDeviceEvent", OnDeviceEventLongPresses);
            Bind<ECustomInputCode, bool>("OnDeviceEvent", CheckLastInput);
        }
        
       protected GameStats.GameStats Stats
        {
            get { return Model.Get<GameStats.GameStats>(Field("GameStats")); }
            set { Model.Set(Field("GameStats"), value); }
        }
        
        protected void EnterDebug()
        {
        }
        
        public IGameClientMainRequester GameClient => Model.Get<IGameClientMainRequester>("GameClient");
        
        protected int PlayerIndex { get; }
        
        //Поля в модели
        protected string Field(string field)
        {
            // Scopes a model key to this player through CommonUtils.Field. Most properties below
            // use it; BetArray does not and is shared by all players.
            return CommonUtils.Field(PlayerIndex, field);
        }
        
        protected string Event(string eventName)
        {
            return CommonUtils.Event(PlayerIndex, eventName);
        }
        
        protected int Bet
        {
            get { return Model.GetInt(Field("Bet"), 1); }
        }
        
        protected long Balance
        {
            get
            {
                return Model.GetLong(Field("Balance"), 0);
            }
        }
        
        protected long BalanceReal
        {
            get { return Model.GetLong(Field("BalanceReal"), 0); }
        }
        
        protected long BalanceOffset
        {
            get { return Model.GetLong(Field("BalanceOffset"), 0); }
            set { Model.Set(Field("BalanceOffset"), value); }
        }
        
        protected bool BalanceUpdateBlock
        {
            get { return Model.GetBool(Field("BalanceUpdateBlock"), false); }
            set { Model.Set(Field("BalanceUpdateBlock"), value); }
        }
        
        protected APlayerDevice PlayerDevice
        {
            get
            {
                // Devices come from the global model. Null is returned when the list is missing or
                // when no device has this player's index.
                var list = GlobalModel.Get<List<APlayerDevice>>("PlayersDevices");
                
                if (list == null) { return null; }
                
                return list.FirstOrDefault(p => p.PlayerIndex == PlayerIndex);
            }
        }
        
        protected int BetIndex
        {
            get { return Model.Get(Field("BetIndex"), 0); }
            set
            {
                Model.Set(Field("BetIndex"), value);
                // Reads back the value just stored and mirrors it into the global model under this
                // player's key, then clears the per-player SetDefaultBet flag.
                BetIndexLast = BetIndex;
                Model.Set(Field("SetDefaultBet"), false);
            }
        }
        
        protected int BetIndexLast
        {
            get { return GlobalModel.Get(Field("BetIndexLast"), 0); }
            set { GlobalModel.Set(Field("BetIndexLast"), value); }
        }

        protected int[] BetArray
        {
            // Not player-scoped: all players read and write one shared bet list, which defaults to
            // a single bet of 1.
            get { return Model.Get("BetArray", new[] { 1 }); }
            set { Model.Set("BetArray", value); }
        }
        
        protected DateTime LastInputTime
        {
            get { return GlobalModel.Get(Field("LastInputTime"), new DateTime()); }
            set { GlobalModel.Set(Field("LastInputTime"), value); }
        }
        
        protected Dictionary<ECustomInputCode, LongPress> LongPresses
        {
            get
            {
                // Created on first access with one tracker for each of the three buttons and
                // stored in the model, so OnDeviceEventLongPresses can index those keys directly.
                if (Model.Get<Dictionary<ECustomInputCode, LongPress>>(Field("LongPresses")) == null)
                {
                    LongPresses = new Dictionary<ECustomInputCode, LongPress>
                    {
                        {ECustomInputCode.FirstButton, new LongPress()},
                        {ECustomInputCode.SecondButton, new LongPress()},
                        {ECustomInputCode.DoubleButton, new LongPress()}
                    };
                }
                
                return Model.Get(Field("LongPresses"), new Dictionary<ECustomInputCode, LongPress>());
            }
            set { Model.Set(Field("LongPresses"), value); }
        }
        
        //Проверка депозита на транзакцию
        public virtual bool CheckAvailableBalance(int value, string balanceField = "Balance",
            string nextState = null, bool changeToError = true)
        {
            // Compares the chosen per-player balance with value, and equality passes. For example,
            // a balance of 100 checked against a value of 100 returns true.
            if (Model.GetLong(Field(balanceField)) >= value)
                return true;
            
            // Example: a balance of 50 checked against 100 stores nextState (possibly null) as the
            // state to resume, sets the localized balance error, switches to "Error" and returns
            // false. With changeToError false, it only returns false.
            if (changeToError)
            {
                Model.Set(Field("NextErrorState"), nextState);
                Model.Set(Field("Error"), Text.Get("app.error.balance"));
                Parent.Change("Error");
            }
            
            return false;
        }

        protected void ResetLongPresses()
        {
            LongPresses.ForEach(l =>
            {
                l.Value.Input(false);
            });
        }

        protected void OnDeviceEventLongPresses(ECustomInputCode key, bool value)
        {
            switch (key)
            {
                case ECustomInputCode.FirstButton:
                case ECustomInputCode.SecondButton:
                    LongPresses[key].Input(value);
                    break;
                case ECustomInputCode.DoubleButton:
                    // A double press first releases all trackers, including the double one, and
                    // then records the double press. Single-button long-press checks therefore
                    // stop passing.
                    if(value) ResetLongPresses();
                    LongPresses[key].Input(value);
                    break;
            }
        }

        protected virtual void CheckLastInput(ECustomInputCode key, bool value)
        {
            LastInputTime = DateTime.Now;
        }

        protected void PlayerLogInfo(string message, string color = null)
        {
            // GetLogMsg is virtual, so a null from an override is logged as an empty message.
            Log.Info(LogMessageColorize(GetLogMsg(message) ?? "", color));
        }

        protected void PlayerLogWarn(string message, string color = null)
        {
            Log.Warn(LogMessageColorize(GetLogMsg(message) ?? "", color));
        }

        protected void PlayerLogError(string message, string color = null)
        {
            Log.Error(LogMessageColorize(GetLogMsg(message) ?? "", color));
        }

        protected virtual string GetLogMsg(string message) =>
            $"[Player={PlayerIndex}][LOG={message}][Balance={BalanceReal}]";

        private string LogMessageColorize(string log, string color)
        {
            // When a color is given, the text is wrapped in rich-text color tags; for example, red
            // gives <color=red>...</color>. A null or empty color leaves the text unchanged.
            return string.IsNullOrEmpty(color) ? log : $"<color={color}>{log}</color>";
        }
    }

    /// <summary>
    /// Tracks one button's pressed state and the time of its latest press.
    /// </summary>
    public class LongPress
    {
        [SerializeField]private bool _isPressed;
        [SerializeField]private DateTime _lastPressTime;

        public void Input(bool press)
        {
            _isPressed = press;
            // Only presses update the timestamp. A release keeps it, so TimePressedMls after a
            // release still counts from the last press.
            if (_isPressed) _lastPressTime = DateTime.Now;
        }

        public bool IsPressed
        {
            get { return _isPressed; }
        }

        public double TimePressedMls
        {
            get { return (DateTime.Now - _lastPressTime).TotalMilliseconds; }
        }
        
        /// <summary>
        /// True only while the button is held longer than mls. For example, a button pressed 1500
        /// ms ago with mls 1000 gives true, and it gives false once released.
        /// </summary>
        public bool CheckPressTime(double mls) => IsPressed && TimePressedMls > mls;
    }
}
