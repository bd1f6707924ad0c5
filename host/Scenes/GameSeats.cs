using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Tools.Anims.AnimCore.Group;
using RocketGame.PilotCommon.UI;
using org.ElvoMex.Core;
using RocketFootball.FsmPlayer;
using RocketFootball.UI.Player;
using RocketGame;
using RocketGame.UI;
using RocketGame.UI.Players;
using SolreTec.Common.Device;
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

        // The game scene's eight seats (the seat prefab: player FSM owner, seat view and its widgets) and the
        // scene's hand-over of the players' devices to them.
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
            var view = Widget<FootballPlayer>("View", seat);
            var widgets = view.transform;
            Set(view, "inputAnim", Widget<RocketPlayerInputAnim>("InputAnim", widgets));
            Widget<RocketPlayerBalance>("Balance", widgets);
            Widget<RocketPlayerBet>("Bet", widgets);
            var grab = Widget<RocketGrab>("Grab", widgets);
            Set(grab, "_textAutoSizer", Widget<TextAutoSizer>("GrabText", grab.transform));
            Widget<RocketPlayerWinInfo>("WinInfo", widgets);
            Widget<PlayerError>("Error", widgets);
            Widget<RocketPlayerTopPanel>("TopPanel", widgets);
            Widget<RocketPlayerFilling>("Filling", widgets);
            Widget<PlayerAnchor>("Anchor", widgets);
            Widget<RocketPlayerTimer>("Timer", widgets);
            Widget<AutoPlayEnabler>("AutoPlay", widgets);
            Set(Widget<PlayerPopupController>("Popups", widgets), "popups", new List<APlayerPopup>
                { Widget<PlayerPopupAnimator>("Popup", widgets), Widget<PlayerPopupSpine>("PopupJackpot", widgets) });
            Widget<GraphicColorSkinned>("Frame", widgets);
            Widget<ImageSpriteSkinned>("Icon", widgets);
            Widget<TextGradientSkinnedPro>("Name", widgets);
            Widget<TextMaterialSkinnedPro>("NameMaterial", widgets);
            var main = seat.gameObject.AddComponent<FootballPlayerMain>();
            Set(main, "_footballPlayer", view);
            Set(main, "_disconnectMessage", Add<PlayerDisconnectMessage>("Disconnected", seat));
            return main;
        }

        // A seat widget: a UI object (RectTransform) with T; its animations, which the seat prefab's art would
        // hold, are empty animation groups.
        private static T Widget<T>(string name, Transform parent) where T : Component
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            var component = go.GetComponent<T>() ?? go.AddComponent<T>();
            for (var type = component.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType == typeof(AxAnim) && field.GetValue(component) == null)
                    {
                        field.SetValue(component, Add<AxAnimGroup>(field.Name, go.transform));
                    }
                }
            }
            return component;
        }
    }

    // The scene's hand-over of the players' devices (GlobalModel "PlayersDevices", kept by the device manager)
    // to the seat at each device's player index, with each seat's border layout.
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
                seat.UpdateDeviceData(device.PlayerIndex, device);
                seat.SetBorderSettings(devices.Count, device.PlayerIndex - 1, 1920f);
            }
        }
    }
}
