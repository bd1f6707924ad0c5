/*
 * Builds the game scene's seats in code and hands the players' devices to them. BuildSeats makes
 * two colour collections that all eight seats share. It builds each seat's view, widgets, state
 * panels, timer, popups and disconnect message through BuildSeat, then gives the finished array to
 * a SeatsDevices component. Every seat starts inactive. On start and on each
 * "OnPlayersDevicesChanged" event, SeatsDevices turns on the seat at each device's player index,
 * passes it the device and writes the player counts to the game's model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RocketGame.PilotCommon.UI;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using RocketFootball.FsmPlayer;
using RocketFootball.UI.Player;
using RocketGame;
using RocketGame.Popup;
using RocketGame.UI;
using RocketGame.UI.Players;
using RocketGame.Tests;
using RocketGame.Tools;
using SolreTec.Common.Device;
using SolreTec.Common.GameComponents.Colors;
using SolreTec.Common.GameComponents.GameEvent;
using SolreTec.Common.GameComponents.GameEvent.Popup;
using SolreTec.Common.GameComponents.Skin;
using SolreTec.SingleGameCommon.Players;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Fixes the seat array's length and so the highest player index that gets a seat;
        /// SeatsDevices.Apply drops any device whose index is above it.
        /// </summary>
        public const int SeatsCount = 8;

        // The game scene's eight seats (the seat prefab: player FSM owner, seat view and its widgets), off until
        // a device is handed to them.
        public static void BuildSeats(Transform root)
        {
            // The seats' colours, one a player colour (EPlayerColor's order): the frame's and the name's.
            var colors = new[] { Color.white, Color.yellow, new Color(1, 0.5f, 0), Color.red, Color.green, Color.blue, new Color(0.5f, 0, 1), Color.cyan, Color.black, Color.white };
            // One collection object is made here and shared by every seat's frame, so all seats
            // read the same colour table.
            var frames = ScriptableObject.CreateInstance<PlayerColorCollection>();
            // Each colour's position in the array becomes its EPlayerColor, so position 3 (red) is
            // stored as (EPlayerColor)3.
            Set(frames, "_items", colors.Select((c, i) => new PlayerColorData<Color>((EPlayerColor)i, c)).ToList());
            var names = ScriptableObject.CreateInstance<PlayerColorTextGradientCollection>();
            // The name gradients come from the same colours, each wrapped in a one-colour
            // VertexGradient, so a seat's name matches its frame.
            Set(names, "_items", colors.Select((c, i) => new PlayerColorData<VertexGradient>((EPlayerColor)i, new VertexGradient(c))).ToList());
            var seats = new PlayerMain[SeatsCount];
            for (var i = 0; i < SeatsCount; i++)
            {
                // Seat names count from 1 (Seat1..Seat8) to match the 1-based player index that
                // SeatsDevices maps to the 0-based array slot.
                seats[i] = BuildSeat($"Seat{i + 1}", root, frames, names);
            }
            // The array is handed over only after all eight seats exist, because SeatsDevices
            // indexes into it as soon as it starts.
            Add<SeatsDevices>("SeatsDevices", root).Seats = seats;
        }

        private static PlayerMain BuildSeat(string name, Transform root, PlayerColorCollection frames, PlayerColorTextGradientCollection names)
        {
            // Only the disconnect message is added directly under this root; all other widgets go
            // under the View child.
            var seat = Obj(name, root, typeof(RectTransform)).transform;
            var view = Ui<FootballPlayer>("View", seat);
            var widgets = view.transform;
            Set(view, "inputAnim", Ui<RocketPlayerInputAnim>("InputAnim", widgets));
            // The balance and its counting animation write one text.
            var balance = Ui<RocketPlayerBalance>("Balance", widgets);
            var balanceText = Obj("_tBalance", balance.transform, typeof(TextMeshProUGUI), typeof(TextMPCacheSetter), typeof(RocketTextAnimCounterMP));
            // The one text object carries three components. The cache setter becomes the balance's
            // _tBalance, and the counter animation, pointed at that same TextMeshProUGUI, becomes
            // _tBalanceAnim.
            Set(Set(balance, "_tBalance", balanceText.GetComponent<TextMPCacheSetter>()), "_tBalanceAnim",
                Set(balanceText.GetComponent<RocketTextAnimCounterMP>(), "text", balanceText.GetComponent<TextMeshProUGUI>()));
            Ui<RocketPlayerBet>("Bet", widgets);
            var grab = Ui<RocketGrab>("Grab", widgets);
            Set(grab, "_textAutoSizer", Ui<TextAutoSizer>("GrabText", grab.transform));
            var winInfo = Ui<RocketPlayerWinInfo>("WinInfo", widgets);
            var error = Ui<PlayerError>("Error", widgets);
            var errorContainer = Obj("ErrorContainer", error.transform);
            Set(Set(error, "_errorContainer", errorContainer), "_errorText", Add<TextMeshProUGUI>("_errorText", errorContainer.transform));
            Ui<RocketPlayerTopPanel>("TopPanel", widgets);
            // The seat's state panels: the take button's text shows in the flight only, the win info in the win's states.
            var filling = Ui<RocketPlayerFilling>("Filling", widgets);
            var image = Ui<Image>("FillingImage", filling.transform);
            // Each tuple becomes one PilotPlayerStatusFillingData: the Play state shows the grab
            // panel, and Win or WinInfo shows the win info. Both entries share the one filling
            // image.
            Set(filling, "items", Items(new[] { (Types: new[] { EPilotPlayerStateType.Play }, Panel: grab.gameObject),
                (Types: new[] { EPilotPlayerStateType.Win, EPilotPlayerStateType.WinInfo }, Panel: winInfo.gameObject) }.Select(p => New(typeof(RocketPlayerFilling),
                "PilotPlayerStatusFillingData", ("types", new List<EPilotPlayerStateType>(p.Types)), ("panels", new[] { p.Panel }),
                ("image", image), ("addImages", new Image[0]), ("color", Color.white)))));
            // Both fields get the same curve, which holds value 1 from time 0 to 1, so panels open
            // and close without a ramp.
            filling.openAnim = filling.closeAnim = AnimationCurve.Constant(0, 1, 1);
            Ui<PlayerAnchor>("Anchor", widgets);
            // The seat's countdown to the next round: it opens (grows) in the states that show it, one colour set a state.
            var timer = Ui<RocketPlayerTimer>("Timer", widgets);
            var timerPanel = Obj("Panel", timer.transform);
            var timerText = Add<TextMeshProUGUI>("SeatTimer", timerPanel.transform);
            var count = Set(Ui<SimpleTimer>("Count", timer.transform), "textTimer", timerText);
            count.Format = "{0}";
            Set(Set(timer, "textTimer", timerText), "timer", count);
            // One timer entry is made per EPilotPlayerStateType value, each with white text and
            // background, so every state has colours to look up.
            Set(timer, "states", Items(Enum.GetValues<EPilotPlayerStateType>().Select(t => New(typeof(RocketPlayerTimer), "PilotPlayerTimerData",
                ("types", new List<EPilotPlayerStateType> { t }), ("TextColor", Color.white), ("BgColor", Color.white)))));
            OpenClose(timer, 0.2f, timerPanel);
            Ui<AutoPlayEnabler>("AutoPlay", widgets);
            var popups = new List<APlayerPopup>();
            foreach (EGameEventType type in Enum.GetValues(typeof(EGameEventType)))
            {
                // The jackpot's popup plays the jackpot sound as it shows.
                var popup = type == EGameEventType.Jackpot ? Set(Ui<PlayerScriptableAnimPopup>($"Popup{type}", widgets), "_soundOnStart", "jackpot")
                    : type is EGameEventType.GlobalJackpot or EGameEventType.FinalBonus ? Ui<PlayerPopupSpine>($"Popup{type}", widgets)
                    : (APlayerPopup)Ui<PlayerPopupAnimator>($"Popup{type}", widgets);
                // Each popup stays up 3 s, then closes over half a second.
                Set(Set(popup, "timeAnim", 3f), popup is PlayerPopupSpine ? "addToCloseTime" : "timeDisable", 0.5f);
                popups.Add(Set(popup, "popupType", type));
            }
            Set(Ui<PlayerPopupController>("Popups", widgets), "popups", popups);
            Set(Ui<GraphicColorSkinned>("Frame", widgets), "colors", frames);
            Ui<ImageSpriteSkinned>("Icon", widgets);
            Set(Ui<TextGradientSkinnedPro>("Name", widgets), "_gradients", names);
            Ui<TextMaterialSkinnedPro>("NameMaterial", widgets);
            Ui<DebugBtns>("DebugBtns", widgets).btns = new[] { Ui<Button>("First", widgets), Ui<Button>("Second", widgets) };
            // The football widgets are added only when the selected game is Football; other games
            // get the common set alone.
            if (SolreTec.CommonUtils.CurrentSelectedGame == SolreTec.EGameType.Football)
            {
                BuildFootballSeat(widgets);
            }
            var main = seat.gameObject.AddComponent<FootballPlayerMain>();
            Set(main, "_footballPlayer", view);
            var disconnected = Add<PlayerDisconnectMessage>("Disconnected", seat);
            Add<TextMeshProUGUI>("Text", disconnected.transform).text = "Disconnected";
            Set(main, "_disconnectMessage", disconnected);
            // The seat stays off until SeatsDevices.Apply finds a device with this seat's index.
            seat.gameObject.SetActive(false);
            return main;
        }
    }

    // The scene's hand-over of the players' devices (GlobalModel "PlayersDevices", kept by the device manager)
    // to the seat at each device's player index, with each seat's border layout; a seat without a device is off.
    // The game's model gets the seats' count and the seats that play (PlayersCount, ActivePlayerIndexes).
    public class SeatsDevices : MonoBehaviourTool
    {
        public PlayerMain[] Seats;

        public SeatsDevices()
        {
            // Start and destroy handlers are registered here, so the event binding lives exactly
            // as long as the component.
            AddStart(StartThis);
            AddDestroy(() => GlobalModel.EventManager.UnBind("OnPlayersDevicesChanged", Apply));
        }

        private void StartThis()
        {
            GlobalModel.EventManager.Bind("OnPlayersDevicesChanged", Apply);
            // Runs once right after binding so that devices already in the model are placed
            // without waiting for a change event.
            Apply();
        }

        private void Apply()
        {
            // A missing "PlayersDevices" value yields an empty list, which turns every seat off
            // and sets all counts to zero. Indexes outside 1..Seats.Length are dropped.
            var devices = GlobalModel.Get<List<APlayerDevice>>("PlayersDevices", new List<APlayerDevice>())
                .Where(d => d.PlayerIndex >= 1 && d.PlayerIndex <= Seats.Length).ToList();
            for (var i = 0; i < Seats.Length; i++)
            {
                // Example with eight seats and devices at indexes 2, 5 and 9: index 9 was filtered
                // out, so seats 1, 3, 4, 6, 7 and 8 go off.
                if (devices.All(d => d.PlayerIndex != i + 1))
                {
                    Seats[i].gameObject.SetActive(false);
                }
            }
            foreach (var device in devices)
            {
                // Two devices with the same index land on the same seat; the later one's data
                // stays, but both still add to devices.Count.
                var seat = Seats[device.PlayerIndex - 1];
                seat.gameObject.SetActive(true);
                seat.UpdateDeviceData(device.PlayerIndex, device);
                // With devices at indexes 2 and 5, the seats get (2, 1, 1920f) and (2, 4, 1920f);
                // the index passed here is 0-based.
                seat.SetBorderSettings(devices.Count, device.PlayerIndex - 1, 1920f);
            }
            // Only connected devices count as active, while PlayersCount also includes
            // disconnected ones still in the list.
            var active = devices.Where(d => d.IsConnected).Select(d => d.PlayerIndex).ToList();
            Model.Set("PlayersCount", devices.Count);
            Model.Set("ActivePlayerIndexes", active);
            Model.Set("PlayersCountActive", active.Count);
        }
    }
}
