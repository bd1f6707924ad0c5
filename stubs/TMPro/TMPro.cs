// Stand-in for TextMeshPro (TMPro): text components that hold their values and draw nothing (Unity is not available here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, Midline = 4610, Justified = 520 }
    [Flags] public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64 }

    [Serializable]
    public struct VertexGradient
    {
        public Color topLeft;
        public Color topRight;
        public Color bottomLeft;
        public Color bottomRight;

        public VertexGradient(Color color) : this(color, color, color, color) { }

        public VertexGradient(Color color0, Color color1, Color color2, Color color3)
        {
            topLeft = color0;
            topRight = color1;
            bottomLeft = color2;
            bottomRight = color3;
        }
    }

    public class TMP_FontAsset : ScriptableObject
    {
        public Material material { get; set; }
    }

    public abstract class TMP_Text : MaskableGraphic, ILayoutElement
    {
        private static readonly Regex _tags = new Regex("<[^>]*>");
        private string _text = "";
        private Material _fontMaterial;

        public virtual string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        public TMP_FontAsset font { get; set; }
        public float fontSize { get; set; } = 36f;
        public bool enableAutoSizing { get; set; }
        public FontStyles fontStyle { get; set; }
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        public VertexGradient colorGradient { get; set; } = new VertexGradient(Color.white);

        public float alpha
        {
            get => color.a;
            set
            {
                Color c = color;
                c.a = value;
                color = c;
            }
        }

        /// <summary>
        /// The assigned font's material is never used here: with none assigned, the getter makes a
        /// material with no shader. TextMeshPro takes its shared material from the font asset.
        /// </summary>
        public Material fontSharedMaterial
        {
            get => _fontMaterial ??= new Material((Shader)null) { name = "TMP font material" };
            set => _fontMaterial = value;
        }

        /// <summary>
        /// No copy is made here: the getter returns the same material as fontSharedMaterial.
        /// TextMeshPro's fontMaterial getter instead gives the text its own instance, so a change
        /// made through it here also shows through fontSharedMaterial.
        /// </summary>
        public Material fontMaterial
        {
            get => fontSharedMaterial;
            set => _fontMaterial = value;
        }

        // Length-based size estimate: no glyphs here. Rich-text tags are not counted.
        public float preferredWidth => GetPreferredValues(_text).x;
        public float preferredHeight => GetPreferredValues(_text).y;

        public Vector2 GetPreferredValues() => GetPreferredValues(_text);
        /// <summary>
        /// Width and height are ignored, so nothing wraps. TextMeshPro lays the text out within the
        /// given width.
        /// </summary>
        public Vector2 GetPreferredValues(float width, float height) => GetPreferredValues(_text);
        public Vector2 GetPreferredValues(string s, float width, float height) => GetPreferredValues(s);

        /// <summary>
        /// For example, "Hi\nthere" at the default size 36 gives a width of 5 * 36 * 0.55 = 99 and
        /// a height of 2 * 36 * 1.2 = 86.4, whatever bounds the caller asked for.
        /// </summary>
        public Vector2 GetPreferredValues(string s)
        {
            string[] lines = _tags.Replace(s ?? "", "").Split('\n');
            int longest = 0;
            foreach (string l in lines)
            {
                longest = Math.Max(longest, l.Length);
            }
            return new Vector2(longest * fontSize * 0.55f, lines.Length * fontSize * 1.2f);
        }

        public void SetText(string s) => text = s;
        public void SetText(string s, bool syncTextInputBox) => text = s;
        public void SetText(string format, float arg0) => text = FormatArgs(format, arg0);
        public void SetText(string format, float arg0, float arg1) => text = FormatArgs(format, arg0, arg1);
        public void SetText(string format, float arg0, float arg1, float arg2) => text = FormatArgs(format, arg0, arg1, arg2);
        public void SetText(System.Text.StringBuilder sb) => text = sb.ToString();

        // TMP's SetText format: {0}, {0:2} (two decimals).
        private static string FormatArgs(string format, params float[] args)
        {
            return Regex.Replace(format, @"\{(\d)(?::(\d))?\}", m =>
            {
                float v = args[m.Groups[1].Value[0] - '0'];
                return m.Groups[2].Success ? v.ToString("F" + m.Groups[2].Value, CultureInfo.InvariantCulture) : v.ToString(CultureInfo.InvariantCulture);
            });
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text
    {
        public int sortingOrder { get; set; }
    }

    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public string text;
            public Sprite image;

            public OptionData() { }

            public OptionData(string text)
            {
                this.text = text;
            }

            public OptionData(string text, Sprite image)
            {
                this.text = text;
                this.image = image;
            }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        private int _value;
        private List<OptionData> _options = new List<OptionData>();

        // As TextMeshPro's: new options refresh the caption.
        public List<OptionData> options
        {
            get => _options;
            set
            {
                _options = value;
                RefreshShownValue();
            }
        }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public TMP_Text captionText { get; set; }

        public int value
        {
            get => _value;
            set => Set(value);
        }

        private void Set(int v)
        {
            v = options.Count == 0 ? 0 : Mathf.Clamp(v, 0, options.Count - 1);
            if (v == _value)
            {
                return;
            }
            _value = v;
            RefreshShownValue();
            onValueChanged.Invoke(v);
        }

        public void RefreshShownValue()
        {
            if (captionText != null)
            {
                captionText.text = _value < options.Count ? options[_value].text : "";
            }
        }
    }
}
