/*
 * In test mode only, turns on-screen buttons into a simulated device: each button gets an
 * EventTrigger whose press and release send the device button event for player Index. The button's
 * position in btns is cast to ECustomInputCode, so btns[2] pressed with Index 1 invokes
 * OnP1DeviceBtn with code 2 and true.
 */
using static org.ElvoMex.Core.Settings;
using SolreTec.Common;
using SolreTec.Common.Device;
using SolreTec.Common.Tools.Indexing;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RocketGame.Tests
{
    public class DebugBtns: MonoBehaviour, IIndexed
    {
        public Button[] btns;
        public int index;
        public int Index
        {
            get => index;
            set => index = value;
        }

        private void Start()
        {
            if (!Cfg.TestMode)
            {
                return;
            }
            // The loop variable hides the index field; it is the array position, not the player
            // number.
            for (var index = 0; index < btns.Length; index++)
            {
                AddButtonEvent(btns[index],index);
            }
        }

        private void AddButtonEvent(Button target, int btn)
        {
            EventTrigger.Entry pulse =
                    new EventTrigger.Entry {eventID = EventTriggerType.PointerDown}
                , release = new EventTrigger.Entry {eventID = EventTriggerType.PointerUp};

            // A new EventTrigger is added per button, with one entry for pointer down and one for
            // pointer up, each holding a single listener.
            EventTrigger trigger = target.gameObject.AddComponent<EventTrigger>();

            UnityAction<BaseEventData> onBtnDown = _ => { SendClickEvent(btn,true); };
            UnityAction<BaseEventData> onBtnUp = _ =>{ SendClickEvent(btn,false); };

            trigger.triggers.Add(pulse);
            trigger.triggers.Add(release);
            pulse.callback.AddListener(onBtnDown);
            release.callback.AddListener(onBtnUp);
            
        }

        private void SendClickEvent(int btn, bool down)
        {
           
            org.ElvoMex.Core.Log.Debug($"DEBUG click {btn}, {down}");
            org.ElvoMex.Core.Settings.Model.EventManager.Invoke($"OnP{Index}DeviceBtn", (ECustomInputCode)btn, down);
        }
    }
}
