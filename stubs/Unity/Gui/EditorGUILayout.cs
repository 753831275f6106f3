// Stand-in for the Unity editor (IMGUI part): EditorGUILayout (the EditorGUI controls in layout form),
// EditorGUIUtility, EditorStyles. Each control takes its rect from Gui_Engine's streamed layout.
using System;
using UnityEngine;
using E = UnityEngine.Gui_Engine;
using Object = UnityEngine.Object;

namespace UnityEditor {
    public class EditorGUILayout {
        static Rect R(string label, GUILayoutOption[] o) => E.control_rect(!string.IsNullOrEmpty(label), 18, null, o);
        static Rect T(string text, GUIStyle style, GUILayoutOption[] o) => E.text_rect(text, style ?? EditorStyles.label, o);

        public static void Space() => E.space(6);
        public static void Space(float width) => E.space(width);
        public static Rect BeginHorizontal(params GUILayoutOption[] options) => E.begin(true, null, options);
        public static void EndHorizontal() => E.end();
        public static Rect BeginVertical(params GUILayoutOption[] options) => E.begin(false, null, options);
        public static Rect BeginVertical(GUIStyle style, params GUILayoutOption[] options) => E.begin(false, style, options);
        public static void EndVertical() => E.end();
        public static Rect GetControlRect(bool hasLabel, float height, params GUILayoutOption[] options) => E.control_rect(hasLabel, height, null, options);

        public static void PrefixLabel(string label) => E.prefix_label(E.layout(0, 18, null, new[] { GUILayout.Width(EditorGUIUtility.labelWidth) }), label);
        public static void LabelField(string label, params GUILayoutOption[] options) => LabelField(label, EditorStyles.label, options);
        public static void LabelField(string label, GUIStyle style, params GUILayoutOption[] options) => E.label(T(label, style, options), label);
        public static void LabelField(string label, string label2, params GUILayoutOption[] options) => LabelField(label, label2, EditorStyles.label, options);
        /// <summary>
        /// style is ignored, and both labels are laid out in a plain control rect.
        /// </summary>
        public static void LabelField(string label, string label2, GUIStyle style, params GUILayoutOption[] options) => E.label(R(label, options), label, label2);
        public static void HelpBox(string message, MessageType type) => E.help(E.layout(E.width_of(message) + 40, 18 * E.lines(message) + 10, null, null), message, type);

        public static float FloatField(string label, float value, params GUILayoutOption[] options) => E.float_field(R(label, options), label, value);
        public static int IntField(string label, int value, params GUILayoutOption[] options) => E.int_field(R(label, options), label, value);
        public static float Slider(string label, float value, float leftValue, float rightValue, params GUILayoutOption[] options) => E.float_field(R(label, options), label, value, leftValue, rightValue);
        public static int IntSlider(string label, int value, int leftValue, int rightValue, params GUILayoutOption[] options) => E.int_field(R(label, options), label, value, leftValue, rightValue);
        public static string TextField(string label, string text, params GUILayoutOption[] options) => E.text_field(R(label, options), label, text);
        public static Color ColorField(string label, Color value, params GUILayoutOption[] options) => E.color_field(R(label, options), label, value);
        public static Vector4 Vector4Field(string label, Vector4 value, params GUILayoutOption[] options) => E.vector_field(R(label, options), label, value, 4);
        /// <summary>
        /// allowSceneObjects is ignored by both ObjectField overloads.
        /// </summary>
        public static Object ObjectField(Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options) => E.object_field(R("", options), "", obj, objType);
        public static Object ObjectField(string label, Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options) => E.object_field(R(label, options), label, obj, objType);
        public static int Popup(string label, int selectedIndex, string[] displayedOptions, params GUILayoutOption[] options) => E.popup(R(label, options), label, selectedIndex, displayedOptions);
        public static int IntPopup(string label, int selectedValue, string[] displayedOptions, int[] optionValues, params GUILayoutOption[] options) => E.int_popup(R(label, options), label, selectedValue, displayedOptions, optionValues);
    }

    public class EditorGUIUtility {
        static float label_width;
        /// <summary>0 (the start of every pass) means Unity's inspector default.</summary>
        public static float labelWidth { get => label_width > 0 ? label_width : Math.Max(currentViewWidth * 0.45f - 40, 120); set => label_width = value; }
        public static float currentViewWidth => E.root.width;
        /// <summary>Kept in memory.</summary>
        public static string systemCopyBuffer { get; set; } = "";
        /// <summary>Recorded with the screen's controls; prints nothing.</summary>
        public static void AddCursorRect(Rect position, MouseCursor mouse) => E.add("cursor", null, mouse.ToString(), position, false);
    }

    public sealed class EditorStyles {
        public static GUIStyle label => GUIStyle.builtin("label");
        public static GUIStyle boldLabel => GUIStyle.builtin("boldLabel");
        public static GUIStyle miniLabel => GUIStyle.builtin("miniLabel");
        public static GUIStyle helpBox => GUIStyle.builtin("helpBox");
        public static GUIStyle foldout => GUIStyle.builtin("foldout");
        public static GUIStyle toolbarButton => GUIStyle.builtin("toolbarButton");
    }
}
