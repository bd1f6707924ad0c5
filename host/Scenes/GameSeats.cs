using System;
using System.Collections.Generic;
using System.Linq;
using RocketGame.PilotCommon.UI;
using org.ElvoMex.Core;
using RocketFootball.FsmPlayer;
using RocketFootball.UI.Player;
using RocketGame;
using RocketGame.Popup;
using RocketGame.UI;
using RocketGame.UI.Players;
using RocketGame.Tests;
using SolreTec.Common.Device;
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
        public const int SeatsCount = 8;

        // The game scene's eight seats (the seat prefab: player FSM owner, seat view and its widgets), off until
        // a device is handed to them.
        public static void BuildSeats(Transform root)
        {
            var seats = new PlayerMain[SeatsCount];
            for (var i = 0; i < SeatsCount; i++)
            {
                seats[i] = BuildSeat($"Seat{i + 1}", root);
            }
            Add<SeatsDevices>("SeatsDevices", root).Seats = seats;
        }

        private static PlayerMain BuildSeat(string name, Transform root)
        {
            var seat = Obj(name, root, typeof(RectTransform)).transform;
            var view = Ui<FootballPlayer>("View", seat);
            var widgets = view.transform;
            Set(view, "inputAnim", Ui<RocketPlayerInputAnim>("InputAnim", widgets));
            Ui<RocketPlayerBalance>("Balance", widgets);
            Ui<RocketPlayerBet>("Bet", widgets);
            var grab = Ui<RocketGrab>("Grab", widgets);
            Set(grab, "_textAutoSizer", Ui<TextAutoSizer>("GrabText", grab.transform));
            Ui<RocketPlayerWinInfo>("WinInfo", widgets);
            Ui<PlayerError>("Error", widgets);
            Ui<RocketPlayerTopPanel>("TopPanel", widgets);
            Ui<RocketPlayerFilling>("Filling", widgets);
            Ui<PlayerAnchor>("Anchor", widgets);
            Ui<RocketPlayerTimer>("Timer", widgets);
            Ui<AutoPlayEnabler>("AutoPlay", widgets);
            var popups = new List<APlayerPopup>();
            foreach (EGameEventType type in Enum.GetValues(typeof(EGameEventType)))
            {
                var popup = type == EGameEventType.Jackpot ? Ui<PlayerScriptableAnimPopup>($"Popup{type}", widgets)
                    : type is EGameEventType.GlobalJackpot or EGameEventType.FinalBonus ? Ui<PlayerPopupSpine>($"Popup{type}", widgets)
                    : (APlayerPopup)Ui<PlayerPopupAnimator>($"Popup{type}", widgets);
                popups.Add(Set(popup, "popupType", type));
            }
            Set(Ui<PlayerPopupController>("Popups", widgets), "popups", popups);
            Ui<GraphicColorSkinned>("Frame", widgets);
            Ui<ImageSpriteSkinned>("Icon", widgets);
            Ui<TextGradientSkinnedPro>("Name", widgets);
            Ui<TextMaterialSkinnedPro>("NameMaterial", widgets);
            Ui<DebugBtns>("DebugBtns", widgets).btns = new[] { Ui<Button>("First", widgets), Ui<Button>("Second", widgets) };
            if (SolreTec.CommonUtils.CurrentSelectedGame == SolreTec.EGameType.Football)
            {
                BuildFootballSeat(widgets);
            }
            var main = seat.gameObject.AddComponent<FootballPlayerMain>();
            Set(main, "_footballPlayer", view);
            Set(main, "_disconnectMessage", Add<PlayerDisconnectMessage>("Disconnected", seat));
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
            AddStart(StartThis);
            AddDestroy(() => GlobalModel.EventManager.UnBind("OnPlayersDevicesChanged", Apply));
        }

        private void StartThis()
        {
            GlobalModel.EventManager.Bind("OnPlayersDevicesChanged", Apply);
            Apply();
        }

        private void Apply()
        {
            var devices = GlobalModel.Get<List<APlayerDevice>>("PlayersDevices", new List<APlayerDevice>())
                .Where(d => d.PlayerIndex >= 1 && d.PlayerIndex <= Seats.Length).ToList();
            foreach (var device in devices)
            {
                var seat = Seats[device.PlayerIndex - 1];
                seat.gameObject.SetActive(true);
                seat.UpdateDeviceData(device.PlayerIndex, device);
                seat.SetBorderSettings(devices.Count, device.PlayerIndex - 1, 1920f);
            }
            var active = devices.Where(d => d.IsConnected).Select(d => d.PlayerIndex).ToList();
            Model.Set("PlayersCount", devices.Count);
            Model.Set("ActivePlayerIndexes", active);
            Model.Set("PlayersCountActive", active.Count);
        }
    }
}
