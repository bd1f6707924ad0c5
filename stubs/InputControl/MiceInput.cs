// Stand-in for the cabinet's multi-mouse input plugin (each seat's two-button device is a mouse of its own).
// The machine here has no such devices: eight mice stand in, whose left and right buttons are console keys:
// seat 1..8 left = Q W E R T Y U I, right = A S D F G H J K (press both within the hold time for the double press).
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.InputControl.Input
{
    public class Mouse
    {
        public long Id;
        public string Name;
        public string Path;
        public KeyCode[] Buttons;

        public bool GetButtonDown(int button) => UnityEngine.Input.GetKeyDown(Buttons[button]);

        public bool GetButtonUp(int button) => UnityEngine.Input.GetKeyUp(Buttons[button]);
    }

    public static class MiceInput
    {
        private const string Left = "QWERTYUI";
        private const string Right = "ASDFGHJK";

        public static List<Mouse> Mice { get; } = Create();

        private static List<Mouse> Create()
        {
            var mice = new List<Mouse>();
            for (var i = 0; i < Left.Length; i++)
            {
                mice.Add(new Mouse
                {
                    Id = i + 1,
                    Name = $"Mouse-{i + 1}",
                    Path = $"/dev/input/mouse{i + 1}",
                    Buttons = new[] { KeyCode.A + (Left[i] - 'A'), KeyCode.A + (Right[i] - 'A') }
                });
            }
            return mice;
        }
    }
}
