// Stand-in for the Unity editor (IMGUI part): GUI, GUILayout, GUILayoutOption, GUILayoutUtility, GUIContent,
// Event, EventType, TextAnchor, FontStyle, ScaleMode. Drawing and layout go through Gui_Engine.
using System;
using E = UnityEngine.Gui_Engine;

namespace UnityEngine {
    public enum EventType {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7,
        Layout = 8, DragUpdated = 9, DragPerform = 10, Ignore = 11, Used = 12, ValidateCommand = 13, ExecuteCommand = 14,
        DragExited = 15, ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21
    }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public sealed class Event {
        internal Vector2 raw;
        public static Event current { get; set; }
        public EventType type { get; set; }
        /// <summary>Local to the innermost area or scroll view, as in Unity.</summary>
        public Vector2 mousePosition { get => raw - E.offset; set => raw = value + E.offset; }
        public int button { get; set; }
        public void Use() => type = EventType.Used;
    }

    public class GUIContent {
        public static GUIContent none = new GUIContent("");
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public GUIContent() { }
        public GUIContent(string text) : this(text, null, "") { }
        public GUIContent(string text, string tooltip) : this(text, null, tooltip) { }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text ?? ""; this.image = image; this.tooltip = tooltip ?? ""; }
    }

    public sealed class GUILayoutOption {
        internal enum Type { fixedWidth, fixedHeight, minWidth, maxWidth, minHeight, maxHeight, stretchWidth, stretchHeight }
        internal readonly Type type;
        internal readonly float value;
        internal GUILayoutOption(Type type, float value) { this.type = type; this.value = value; }
    }

    public class GUI {
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        /// <summary>
        /// These three colours are only stored and reset per pass, and nothing drawn here reads
        /// them, unlike Unity, where they tint the controls drawn after they are set.
        /// </summary>
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;

        public static bool Button(Rect position, string text) => E.button(position, text);
        public static bool Toggle(Rect position, bool value, string text) => E.toggle(position, text, value);
        public static void DrawTexture(Rect position, Texture image) => E.image(position, image);
        /// <summary>
        /// The scale mode is ignored and only the texture name is recorded, unlike Unity, which
        /// stretches, crops or fits the image to the rect according to this mode.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => E.image(position, image);
    }

    public class GUILayout {
        static GUIStyle button => GUIStyle.builtin("button");

        public static bool Button(string text, params GUILayoutOption[] options) => Button(text, button, options);
        public static bool Button(GUIContent content, params GUILayoutOption[] options) => Button(content, button, options);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => E.button(E.text_rect(text, style, options), text);
        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Button(E.str(content), style, options);

        public static void Space(float pixels) => E.space(pixels);
        /// <summary>Streamed layout cannot know the room left, so a flexible space takes none.</summary>
        public static void FlexibleSpace() => E.space(0);
        public static void BeginHorizontal(params GUILayoutOption[] options) => E.begin(true, null, options);
        public static void EndHorizontal() => E.end();
        public static void BeginArea(Rect screenRect) => E.area(screenRect);
        public static void EndArea() => E.end();
        /// <summary>
        /// Returns the position it was given, so the content never scrolls through this stub,
        /// unlike Unity, which returns the position moved by wheel or scrollbar input.
        /// </summary>
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => E.scroll(scrollPosition, null, options);
        public static void EndScrollView() => E.end();

        public static GUILayoutOption Width(float width) => new GUILayoutOption(GUILayoutOption.Type.fixedWidth, width);
        public static GUILayoutOption Height(float height) => new GUILayoutOption(GUILayoutOption.Type.fixedHeight, height);
        public static GUILayoutOption MaxWidth(float maxWidth) => new GUILayoutOption(GUILayoutOption.Type.maxWidth, maxWidth);
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchWidth, expand ? 1 : 0);
        public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchHeight, expand ? 1 : 0);
    }

    public class GUILayoutUtility {
        public static Rect GetRect(float width, float height) => E.layout(width, height, null, null);
        public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => E.layout(width, height, null, options);
        public static Rect GetRect(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => E.text_rect(E.str(content), style, options);
        /// <summary>The rect given to the last layout entry (or group closed) in this pass.</summary>
        public static Rect GetLastRect() => E.last;
    }
}
