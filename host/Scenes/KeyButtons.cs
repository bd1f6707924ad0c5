// The scene's buttons and pointer driven by console keys (the stand-in draws no UI): a key presses a named
// button (the FSM event "OnBtn"), a key moves a list's choice by a step, F2 (the left mouse button, or the given key) clicks,
// digits 1..9 press the n-th list item, and in the password state typed text goes to the model's
// "WifiPassword" (as the input field would).
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Host
{
    public class KeyButtons : MonoBehaviour
    {
        public Dictionary<KeyCode, string> Buttons = new Dictionary<KeyCode, string>();
        public Dictionary<KeyCode, (TMP_Dropdown List, int Step)> Steps = new Dictionary<KeyCode, (TMP_Dropdown, int)>();
        public Func<IPointerClickHandler> Click;
        public KeyCode ClickKey = KeyCode.Mouse0;
        public Func<List<IPointerDownHandler>> Items;
        public string PasswordState;

        private void Update()
        {
            var fsm = Settings.Fsm;
            if (fsm == null)
            {
                return;
            }
            if (PasswordState != null && fsm.CurrentStateName == PasswordState)
            {
                foreach (char c in Input.inputString)
                {
                    var text = Settings.Model.GetString("WifiPassword");
                    if (c == '\b')
                    {
                        Settings.Model.Set("WifiPassword", text.Substring(0, Math.Max(0, text.Length - 1)));
                    }
                    else if (!char.IsControl(c))
                    {
                        Settings.Model.Set("WifiPassword", text + c);
                    }
                }
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    fsm.Invoke("OnBtn", "Back");
                }
                return;
            }
            foreach (var button in Buttons)
            {
                if (Input.GetKeyDown(button.Key))
                {
                    fsm.Invoke("OnBtn", button.Value);
                }
            }
            foreach (var step in Steps)
            {
                if (Input.GetKeyDown(step.Key))
                {
                    step.Value.List.value += step.Value.Step;
                }
            }
            if (Click != null && Input.GetKeyDown(ClickKey))
            {
                Click().OnPointerClick(null);
            }
            var items = Items?.Invoke();
            for (int i = 0; items != null && i < items.Count && i < 9; i++)
            {
                if (Input.GetKeyDown(KeyCode.Alpha1 + i))
                {
                    items[i].OnPointerDown(null);
                }
            }
        }
    }
}
