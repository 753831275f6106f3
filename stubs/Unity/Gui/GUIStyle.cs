// Stand-in for the Unity editor (IMGUI part): GUIStyle and GUIStyleState. The built-in styles (GUI skin and
// EditorStyles, also reached by name through the implicit conversion from string) come from their names:
// "bold" ones are bold, "mini" ones small, buttons padded, "wrap"/helpBox ones wrap. Draw with text records
// the text as a label control (clickable by the host), so only Repaint-pass calls show.
using System;
using System.Collections.Generic;
using System.Linq;
using E = UnityEngine.Gui_Engine;

namespace UnityEngine {
    [Serializable]
    public class GUIStyleState {
        public Texture2D background;
        public Texture2D[] scaledBackgrounds = new Texture2D[0];
        public Color textColor;
        internal GUIStyleState copy() => new GUIStyleState { background = background, scaledBackgrounds = scaledBackgrounds, textColor = textColor };
    }

    [Serializable]
    public class GUIStyle {
        static readonly Dictionary<string, GUIStyle> skin = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
        static GUIStyle none_style;

        public string name = "";
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
        public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap, richText = true, stretchWidth = true, stretchHeight;
        public float fixedWidth, fixedHeight;
        public Vector2 contentOffset;

        public GUIStyle() { }
        public GUIStyle(GUIStyle other) {
            name = other.name;
            normal = other.normal.copy(); hover = other.hover.copy(); active = other.active.copy(); focused = other.focused.copy();
            onNormal = other.onNormal.copy(); onHover = other.onHover.copy(); onActive = other.onActive.copy(); onFocused = other.onFocused.copy();
            border = offset(other.border); margin = offset(other.margin); padding = offset(other.padding); overflow = offset(other.overflow);
            fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
            wordWrap = other.wordWrap; richText = other.richText; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; contentOffset = other.contentOffset;
        }

        static RectOffset offset(RectOffset o) => new RectOffset(o.left, o.right, o.top, o.bottom);

        public static GUIStyle none => none_style ??= new GUIStyle();
        public static implicit operator GUIStyle(string str) => builtin(str);

        /// <summary>Own: the shared built-in style of that name (case ignored), made once.</summary>
        internal static GUIStyle builtin(string name) {
            name ??= "";
            if (skin.TryGetValue(name, out var s)) return s;
            string n = name.ToLowerInvariant();
            bool button = n.Contains("button") || n == "toolbar";
            s = new GUIStyle {
                name = name,
                fontSize = n.Contains("mini") ? 9 : n.Contains("large") ? 14 : 12,
                fontStyle = n.Contains("bold") ? FontStyle.Bold : FontStyle.Normal,
                alignment = button || n.Contains("centered") ? TextAnchor.MiddleCenter : TextAnchor.UpperLeft,
                wordWrap = n.Contains("wrap") || n is "helpbox" or "textarea",
                richText = n is "helpbox",
                padding = button ? new RectOffset(6, 6, 2, 3) : new RectOffset(2, 2, 1, 2),
                margin = new RectOffset(4, 4, 2, 2)
            };
            return skin[name] = s;
        }

        public void Draw(Rect position, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) => E.label(position, null);
        public void Draw(Rect position, string text, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) => E.label(position, text);

        /// <summary>18 px per line; a wrapping style breaks lines at the width (7 px per character).</summary>
        public float CalcHeight(GUIContent content, float width) {
            int per_line = Math.Max(1, (int)((width - padding.horizontal) / 7));
            return 18 * E.str(content).Split('\n').Sum(l => wordWrap ? Math.Max(1, (l.Length + per_line - 1) / per_line) : 1);
        }

        public override string ToString() => "GUIStyle '" + name + "'";
    }
}
