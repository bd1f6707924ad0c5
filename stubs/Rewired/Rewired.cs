// Stand-in for the Rewired input library (Guavaman): the input manager prefab and the joystick list that
// RewiredJsDeviceManager reads. No joystick is attached on this machine, so the list stays empty.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired
{
    public class InputManager : MonoBehaviour
    {
    }

    public class Joystick
    {
        private readonly bool[] _buttons = new bool[16];
        private readonly bool[] _last = new bool[16];

        public int id;
        public string name;
        public string hardwareIdentifier;

        public bool GetButtonDown(int index) => _buttons[index] && !_last[index];

        public bool GetButtonUp(int index) => !_buttons[index] && _last[index];
    }

    public class ControllerHelper
    {
        public IList<Joystick> Joysticks { get; } = new List<Joystick>();
    }

    public static class ReInput
    {
        public static ControllerHelper controllers { get; } = new ControllerHelper();
    }
}
