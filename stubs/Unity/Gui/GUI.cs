// Stand-in for the Unity editor (IMGUI part): GUI, GUILayout, GUILayoutOption, GUILayoutUtility, GUIContent,
// Event, EventType, TextAnchor, FontStyle, ScaleMode. Drawing and layout go through Gui_Engine.
using System;
using System.Linq;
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
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public int clickCount { get; set; }
        public bool shift { get; set; }
        public bool control { get; set; }
        public bool alt { get; set; }
        public bool command { get; set; }
        public string commandName { get; set; } = "";
        public bool isMouse => type is EventType.MouseDown or EventType.MouseUp or EventType.MouseMove or EventType.MouseDrag;
        public void Use() => type = EventType.Used;
    }

    public class GUIContent {
        public static GUIContent none = new GUIContent("");
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public GUIContent() { }
        public GUIContent(string text) : this(text, null, "") { }
        public GUIContent(Texture image) : this("", image, "") { }
        public GUIContent(string text, Texture image) : this(text, image, "") { }
        public GUIContent(string text, string tooltip) : this(text, null, tooltip) { }
        public GUIContent(Texture image, string tooltip) : this("", image, tooltip) { }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text ?? ""; this.image = image; this.tooltip = tooltip ?? ""; }
        public GUIContent(GUIContent src) : this(src.text, src.image, src.tooltip) { }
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
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;

        public static bool Button(Rect position, string text) => E.button(position, text);
        public static bool Button(Rect position, Texture image) => E.button(position, E.str(new GUIContent(image)));
        public static bool Button(Rect position, GUIContent content) => E.button(position, E.str(content));
        public static bool Button(Rect position, string text, GUIStyle style) => E.button(position, text);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image);
        public static bool Button(Rect position, GUIContent content, GUIStyle style) => Button(position, content);
        public static void Label(Rect position, string text) => E.label(position, text);
        public static void Label(Rect position, Texture image) => E.image(position, image);
        public static void Label(Rect position, GUIContent content) => E.label(position, E.str(content));
        public static void Label(Rect position, string text, GUIStyle style) => E.label(position, text);
        public static void Label(Rect position, GUIContent content, GUIStyle style) => Label(position, content);
        public static void Box(Rect position, string text) => E.label(position, text);
        public static void Box(Rect position, GUIContent content) => E.label(position, E.str(content));
        public static void Box(Rect position, string text, GUIStyle style) => E.label(position, text);
        public static void Box(Rect position, GUIContent content, GUIStyle style) => Box(position, content);
        public static bool Toggle(Rect position, bool value, string text) => E.toggle(position, text, value);
        public static bool Toggle(Rect position, bool value, GUIContent content) => E.toggle(position, E.str(content), value);
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => E.toggle(position, text, value);
        public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) => Toggle(position, value, content);
        public static void DrawTexture(Rect position, Texture image) => E.image(position, image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => E.image(position, image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => E.image(position, image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => E.image(position, image);
    }

    public class GUILayout {
        static GUIStyle button => GUIStyle.builtin("button");
        static GUIStyle label => GUIStyle.builtin("label");

        public static bool Button(string text, params GUILayoutOption[] options) => Button(text, button, options);
        public static bool Button(Texture image, params GUILayoutOption[] options) => Button(new GUIContent(image), button, options);
        public static bool Button(GUIContent content, params GUILayoutOption[] options) => Button(content, button, options);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => E.button(E.text_rect(text, style, options), text);
        public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) => Button(new GUIContent(image), style, options);
        public static bool Button(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Button(E.str(content), style, options);
        public static void Label(string text, params GUILayoutOption[] options) => Label(text, label, options);
        public static void Label(Texture image, params GUILayoutOption[] options) => Label(image, label, options);
        public static void Label(GUIContent content, params GUILayoutOption[] options) => Label(content, label, options);
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => E.label(E.layout(E.width_of(text) + (style?.padding.horizontal ?? 0), 18 * E.lines(text), style, options), text);
        public static void Label(Texture image, GUIStyle style, params GUILayoutOption[] options) => E.image(E.layout(image?.width ?? 0, image?.height ?? 0, style, options), image);
        public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Label(E.str(content), style, options);
        public static void Box(string text, params GUILayoutOption[] options) => Label(text, GUIStyle.builtin("box"), options);
        public static void Box(GUIContent content, params GUILayoutOption[] options) => Box(E.str(content), options);
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) => Label(text, style, options);
        public static void Box(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Label(content, style, options);
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => Toggle(value, text, GUIStyle.builtin("toggle"), options);
        public static bool Toggle(bool value, GUIContent content, params GUILayoutOption[] options) => Toggle(value, E.str(content), options);
        public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options) => E.toggle(E.text_rect(text, style, options, 20), text, value);
        public static bool Toggle(bool value, GUIContent content, GUIStyle style, params GUILayoutOption[] options) => Toggle(value, E.str(content), style, options);

        public static void Space(float pixels) => E.space(pixels);
        /// <summary>Streamed layout cannot know the room left, so a flexible space takes none.</summary>
        public static void FlexibleSpace() => E.space(0);
        public static void BeginHorizontal(params GUILayoutOption[] options) => E.begin(true, null, options);
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => E.begin(true, style, options);
        public static void EndHorizontal() => E.end();
        public static void BeginVertical(params GUILayoutOption[] options) => E.begin(false, null, options);
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) => E.begin(false, style, options);
        public static void EndVertical() => E.end();
        public static void BeginArea(Rect screenRect) => E.area(screenRect);
        public static void BeginArea(Rect screenRect, GUIStyle style) => E.area(screenRect);
        public static void EndArea() => E.end();
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => E.scroll(scrollPosition, null, options);
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style) => E.scroll(scrollPosition, style, null);
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) => E.scroll(scrollPosition, null, options);
        public static void EndScrollView() => E.end();

        public static GUILayoutOption Width(float width) => new GUILayoutOption(GUILayoutOption.Type.fixedWidth, width);
        public static GUILayoutOption Height(float height) => new GUILayoutOption(GUILayoutOption.Type.fixedHeight, height);
        public static GUILayoutOption MinWidth(float minWidth) => new GUILayoutOption(GUILayoutOption.Type.minWidth, minWidth);
        public static GUILayoutOption MaxWidth(float maxWidth) => new GUILayoutOption(GUILayoutOption.Type.maxWidth, maxWidth);
        public static GUILayoutOption MinHeight(float minHeight) => new GUILayoutOption(GUILayoutOption.Type.minHeight, minHeight);
        public static GUILayoutOption MaxHeight(float maxHeight) => new GUILayoutOption(GUILayoutOption.Type.maxHeight, maxHeight);
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchWidth, expand ? 1 : 0);
        public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption(GUILayoutOption.Type.stretchHeight, expand ? 1 : 0);
    }

    public class GUILayoutUtility {
        public static Rect GetRect(float width, float height) => E.layout(width, height, null, null);
        public static Rect GetRect(float width, float height, params GUILayoutOption[] options) => E.layout(width, height, null, options);
        public static Rect GetRect(float width, float height, GUIStyle style) => E.layout(width, height, style, null);
        public static Rect GetRect(float width, float height, GUIStyle style, params GUILayoutOption[] options) => E.layout(width, height, style, options);
        public static Rect GetRect(GUIContent content, GUIStyle style) => GetRect(content, style, null);
        public static Rect GetRect(GUIContent content, GUIStyle style, params GUILayoutOption[] options) => E.text_rect(E.str(content), style, options);
        public static Rect GetRect(float minWidth, float maxWidth, float minHeight, float maxHeight) => GetRect(minWidth, maxWidth, minHeight, maxHeight, GUIStyle.none, null);
        public static Rect GetRect(float minWidth, float maxWidth, float minHeight, float maxHeight, GUIStyle style) => GetRect(minWidth, maxWidth, minHeight, maxHeight, style, null);
        public static Rect GetRect(float minWidth, float maxWidth, float minHeight, float maxHeight, params GUILayoutOption[] options) => GetRect(minWidth, maxWidth, minHeight, maxHeight, null, options);
        public static Rect GetRect(float minWidth, float maxWidth, float minHeight, float maxHeight, GUIStyle style, params GUILayoutOption[] options) =>
            E.layout(minWidth, minHeight, style, new[] { GUILayout.MinWidth(minWidth), GUILayout.MaxWidth(maxWidth), GUILayout.MinHeight(minHeight), GUILayout.MaxHeight(maxHeight) }.Concat(options ?? new GUILayoutOption[0]).ToArray());
        /// <summary>The rect given to the last layout entry (or group closed) in this pass.</summary>
        public static Rect GetLastRect() => E.last;
    }
}
