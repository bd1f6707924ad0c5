/*
 * Queues game-event popups for one player place and shows them one at a time. OnGameEvent and
 * OnLuckyBetEvent filter incoming events by Index and pass them to Show, which orders the queue by
 * type: jackpots go to the front, cash-in and cash-out are merged into one net message, and the
 * rest wait at the back. StartPopup is called from Show and from a repeating loop. It dequeues
 * only when the path is idle and no popup object is active, then scales the controller to the
 * player count, shows the matching popup and logs the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using JetBrains.Annotations;
using log4net;
using UnityEngine;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using SolreTec.Common.GameComponents.Stats;
using SolreTec.Common.Tools.Indexing;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public class PlayerPopupController : Binder, IIndexed
    {
        [SerializeField]    List<APlayerPopup> popups;
        public              int                Index { get; set; }

        [SerializeField] private float _scaleMinimum = 0.85f;
        private Queue<PopupMessage> _popups = new Queue<PopupMessage>();

        public PlayerPopupController()
        {
            AddAwake(AwakeThis);
            AddStart(StartThis);
            // The repeating StartPopup call picks up the next message once the current popup
            // object has deactivated itself.
            AddLoop(StartPopup, 0.1f, 0.1f);
        }

        private void AwakeThis()
        {
            Path = CPath.Create();
        }

        private void StartThis()
        {
            // Popups start hidden; the active-object check in StartPopup relies on them being off
            // while the controller is idle.
            popups.ForEach(p => p.gameObject.SetActive(false));
            AutoBind<PGameEvent>("OnGameEvent", OnGameEvent);
            AutoBind(CommonUtils.Event(Index, "OnLuckyBetEvent"), OnLuckyBetEvent);
        }

        public void Show(EGameEventType type, string title, long value)
        {
            switch (type)
            {
                case EGameEventType.Jackpot:
                case EGameEventType.GlobalJackpot:
                    // Rebuilds the queue with the jackpot first and the earlier messages after it
                    // in their original order, so a second jackpot that arrives before the first
                    // is shown goes ahead of it.
                    var current = _popups.ToList();
                    _popups = new Queue<PopupMessage>();
                    _popups.Enqueue(new PopupMessage(type, title, value));
                    foreach (var p in current)
                    {
                        _popups.Enqueue(p);
                    }

                    break;

                case EGameEventType.CashIn:
                case EGameEventType.CashOut:
                    _popups.Enqueue(new PopupMessage(type, title, value));
                    RefreshSameCashEvents();
                    break;

                case EGameEventType.FinalBonus:
                    _popups.Enqueue(new PopupMessage(type, title, value));
                    break;

                case EGameEventType.LuckyBet:
                    _popups.Enqueue(new PopupMessage(type, title, value));
                    break;
            }

            // Types not handled above queue nothing; StartPopup then either returns on an empty
            // queue or shows whatever is already pending.
            if (!Path.IsPlaying)
            {
                StartPopup();
            }
        }

        public void StartPopup()
        {
            if (_popups.Count == 0) return;
            if (Path.IsPlaying) return;

            // A popup that is still visible, for example during its close animation, holds the
            // queue even after the path has finished.
            if (popups.Any(p => p.gameObject.activeSelf)) return;

            var data = _popups.Dequeue();
            Path.Action(() =>
            {
                transform.localScale = GetScaleFactor();
               var popup = popups.FirstOrDefault(p =>  p.PopupType == data.TypePopup);
                // If no popup in the list has this type, the message is consumed without showing
                // anything.
                popup?.Show(data.Title, GameUtils.GetFormattedValueString(data.Value, ""), Index);

                var stateId = Model.GetLong("StateId", 0);
                switch (data.TypePopup)
                {
                    case EGameEventType.CashIn:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.CashIn, stateId, data.Value);
                        break;
                    case EGameEventType.GlobalJackpot:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.GlobalJackpot, stateId, data.Value);
                        break;
                    case EGameEventType.Jackpot:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.Jackpot, stateId, data.Value);
                        break;
                    case EGameEventType.FinalBonus:
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.FinalBonus, stateId, data.Value);
                        break;
                    case EGameEventType.CashOut:
                        // Cash-out values are stored as positive numbers, so the log gets the
                        // negated amount; LuckyBet is not logged.
                        Model.EventManager.Invoke("OnLogEvent", Index, BetStatus.CashOut, stateId, -data.Value);
                        break;
                }
            });
        }

        private void OnLuckyBetEvent()
        {
            Show(EGameEventType.LuckyBet, Text.Get("app.game.lucky_bet"), 0);
        }

        private void OnGameEvent(PGameEvent ev)
        {
            // A zero balance raises nothing. One event can raise several popups: because jackpots
            // go to the front, an event carrying a balance, a global jackpot and a jackpot queues
            // the jackpot first, then the global jackpot, then the cash message.
            if (ev.Balance != null && ev.Balance.Place == Index)
            {
                long amount = ev.Balance.Amount;
                if (amount > 0)
                {
                    Show(EGameEventType.CashIn, Text.Get("app.game.cash_in"), ev.Balance.Amount);
                }
                else if (amount < 0)
                {
                    Show(EGameEventType.CashOut, Text.Get("app.game.cash_out"), Math.Abs(ev.Balance.Amount));
                }
            }

            if (ev.GlobalJackpot != null)
            {
                var j = ev.GlobalJackpot;
                // A global jackpot is shown only for this place, and only when its token equals
                // the token in GlobalModelFields.
                if (j.Place == Index && ev.GlobalJackpot.Token.Equals(GlobalModelFields.Token))
                {
                    Show(EGameEventType.GlobalJackpot, j.Jackpot.JackpotName, j.Amount);
                }
            }

            if (ev.Jackpot != null && ev.Jackpot.Place == Index)
            {
                var j = ev.Jackpot;

                Show(EGameEventType.Jackpot, j.Jackpot.JackpotName, j.Amount);
            }

            if (ev.FinalBonus != null && ev.FinalBonus.Place == Index)
            {
                var j = ev.FinalBonus;

                Show(EGameEventType.FinalBonus, Text.Get("app.game.final_bonus"), j.Amount);
            }
        }

        private class PopupMessage
        {
            public EGameEventType TypePopup { get; }
            public string         Title     { get; }
            public long           Value     { get; set; }

            public PopupMessage(EGameEventType typePopup, string title, long value)
            {
                Title = title;
                Value = value;
                TypePopup = typePopup;
            }
        }

        /// <summary>
        /// Example: a queue of CashIn 100, Jackpot, CashOut 30 nets to 70, so the first CashIn gets
        /// the value 70 and the queue becomes Jackpot, CashIn 70. The merged message always moves
        /// behind the non-cash messages, and a net of 0 drops all cash messages. Messages already
        /// dequeued take no part, and a net of exactly 0 selects a CashIn message.
        /// </summary>
        private void RefreshSameCashEvents()
        {
            var currentPopups = _popups.ToList();
            if (currentPopups.Count(p => p.TypePopup == EGameEventType.CashIn || p.TypePopup == EGameEventType.CashOut)
                > 1)
            {
                long value = 0;
                currentPopups.ForEach(p =>
             {
                 if (p.TypePopup == EGameEventType.CashIn)
                 {
                     value += p.Value;
                 }
                 else if (p.TypePopup == EGameEventType.CashOut)
                 {
                     value -= p.Value;
                 }
             });
                var finalMessage = currentPopups.First(p => p.TypePopup == (value >= 0 ? EGameEventType.CashIn : EGameEventType.CashOut));
                finalMessage.Value = Math.Abs(value);
                _popups = new Queue<PopupMessage>(currentPopups.Where(p => p.TypePopup != EGameEventType.CashIn && p.TypePopup != EGameEventType.CashOut));
                if (finalMessage.Value != 0)
                    _popups.Enqueue(finalMessage);
            }
        }

        private Vector3 GetScaleFactor()
        {
            // The player count is capped by MaxPlayerCount; the two reads default to 5 and 8 when
            // unset.
            var playersCount = Mathf.Min(Model.GetInt("PlayersCount", 5), Model.GetInt("MaxPlayerCount", 8));
            // InverseLerp(8, 5, n) is 1 at 5 players or fewer and 0 at 8 or more, so the scale
            // runs from 1 down to _scaleMinimum; with the default 0.85, 6 players give 0.95.
            return Vector3.one * Mathf.Lerp(_scaleMinimum, 1f, Mathf.InverseLerp(8, 5, playersCount));
        }
    }
}
