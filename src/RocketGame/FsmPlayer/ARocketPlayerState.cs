/*
 * Base for a seat's rocket-round states: the constructor binds device buttons, round-state changes
 * and disconnects to virtual hooks that subclasses override, and the properties read or write
 * per-seat model entries through Field and Event. Request sends a rocket request for this seat and
 * drops any answer that arrives after the seat has left the state that sent it. Errors go through
 * ShowError into the Error state, which is told which state to resume.
 */
using System;
using System.Linq;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Device;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.Common.SingleGames;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;

namespace RocketGame.FsmPlayer
{
    // The part the seat's round states share: the seat status the views read, the round state, requests and buttons.
    public abstract class ARocketPlayerState : AStatePlayerBase
    {
        protected const float AutoPlayDelay = 3f;

        protected ARocketPlayerState(int playerIndex, DynamicModel model) : base(playerIndex, model)
        {
            Bind<ECustomInputCode, bool>("OnDeviceEvent", OnDeviceEvent);
            Bind("OnStateChanged", OnStateChanged);
            Bind("OnDisconnect", OnDisconnect);
        }

        protected MwGameState State => Model.Get<MwGameState>("State");

        /// <summary>
        /// A missing state reads as Unknown, so subclasses can compare it without a null check.
        /// </summary>
        protected PEventGameState RoundStatus => State?.Status ?? PEventGameState.Unknown;

        protected IGameClientRequester<MwRocketRequest> Client =>
            Model.Get<IGameClientRequester<MwRocketRequest>>("RocketGameClient");

        protected MwBet PilotBet
        {
            get { return Model.Get<MwBet>(Field("PilotBet")); }
            set { Model.Set(Field("PilotBet"), value); }
        }

        protected EPilotPlayerStateType Status
        {
            set { Model.Set(Field("Status"), value); }
        }

        protected bool AutoPlay
        {
            get { return Model.GetBool(Field("AutoPlay")); }
            set
            {
                // AutoPlayChanged is raised with the new value on each set, even when the value
                // did not change.
                Model.Set(Field("AutoPlay"), value);
                Model.Invoke(Event("AutoPlayChanged"), value);
            }
        }

        protected virtual void OnButtonDown(ECustomInputCode key)
        {
        }

        protected virtual void OnStateChanged()
        {
        }

        protected virtual void OnDisconnect()
        {
            Parent.Change("Init");
        }

        // The seat's bet follows the bet array; until the player chooses one, it is the server's default bet.
        protected void RefreshBet()
        {
            // Example: with bet array {10, 20, 50} and BetDefault 20, index 1 is chosen while
            // SetDefaultBet is unset or true; a default that is not in the array leaves the index
            // alone, and the index is refreshed either way.
            var defaultIndex = Array.IndexOf(BetArray, Model.GetInt("BetDefault"));
            if (Model.GetBool(Field("SetDefaultBet"), true) && defaultIndex >= 0)
            {
                Model.Set(Field("BetIndex"), defaultIndex);
            }
            Model.Refresh(Field("BetIndex"));
        }

        protected void StopAutoPlay()
        {
            // Only a seat with auto play on turns it off and raises CancelAutoPlay, so repeated
            // calls raise it once.
            if (AutoPlay)
            {
                AutoPlay = false;
                Model.Invoke(Event("CancelAutoPlay"), 0f);
            }
        }

        // The balance shown until the server's next balance of this place (which clears the offset), unless the
        // response already carried it.
        protected void AddBalanceOffset(MwResponse res, long value)
        {
            // If the response already lists this place's balance, no offset is added, so the
            // change is not applied on top of a balance that already includes it.
            if (res.Balances != null && res.Balances.Any(b => b.Place == PlayerIndex))
            {
                return;
            }
            Model.Set(Field("NeedOffsetBalanceClearOnUpdate"), true);
            BalanceOffset += value;
        }

        protected void Request(MwRocketRequest request, Action<MwResponse> onOk, Action<string> onError)
        {
            var stateName = StateName;
            Client.Request(request, null, true, PlayerIndex)
                .ObserveOnMainThread()
                .Subscribe(res =>
                {
                    // An answer for a state the seat has already left is dropped, so a late
                    // response cannot act on the new state.
                    if (Parent.CurrentStateName != stateName)
                    {
                        return;
                    }

                    var status = res.ResponseRocket?.GameStatus ?? MwResponseGameStatus.Unspecified;
                    // Unspecified counts as success, e.g. for a response without a rocket part.
                    if (status == MwResponseGameStatus.Ok || status == MwResponseGameStatus.Unspecified)
                    {
                        onOk(res);
                    }
                    else
                    {
                        // Insufficient balance maps to a translation key, which ShowError
                        // translates; other statuses are passed on as their enum names.
                        onError(status == MwResponseGameStatus.ErrorInsufficientBalance ? "app.error.balance" : status.ToString());
                    }
                }, e =>
                {
                    if (Parent.CurrentStateName == stateName)
                    {
                        onError(e.Message);
                    }
                });
        }

        protected void ShowError(string error, string nextState)
        {
            PlayerLogWarn($"error {error}");
            Stats?.AddStat("error");
            Model.Set(Field("NextErrorState"), nextState);
            // Only "app." strings are looked up as translation keys; anything else, such as an
            // exception message, is shown as it is.
            Model.Set(Field("Error"), error.StartsWith("app.") ? org.ElvoMex.Core.Translation.Text.Get(error) : error);
            Parent.Change("Error");
        }

        private void OnDeviceEvent(ECustomInputCode key, bool down)
        {
            if (down)
            {
                OnButtonDown(key);
            }
        }
    }
}
