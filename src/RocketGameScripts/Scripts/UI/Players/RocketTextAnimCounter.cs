/*
 * Adapts ARocketTextAnimCounter to a TextMeshPro label, routing its text, color and transform
 * access to the assigned text field.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Players
{
    public class RocketTextAnimCounterMP : ARocketTextAnimCounter
    {
        [SerializeField] private TMP_Text text;
        protected override void SetText(string str) {
            text.text = str;
        }

        protected override void SetColor(Color clr) {
            text.color = clr;
        }

        protected override Color GetColor() {
            return text.color;
        }

        protected override Transform GetTextTransform() {
            return text.transform;
        }
    }
}
