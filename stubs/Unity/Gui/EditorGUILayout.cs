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
        public static void Space(float width, bool expand) => E.space(width);
        public static Rect BeginHorizontal(params GUILayoutOption[] options) => E.begin(true, null, options);
        public static Rect BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => E.begin(true, style, options);
        public static void EndHorizontal() => E.end();
        public static Rect BeginVertical(params GUILayoutOption[] options) => E.begin(false, null, options);
        public static Rect BeginVertical(GUIStyle style, params GUILayoutOption[] options) => E.begin(false, style, options);
        public static void EndVertical() => E.end();
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => E.scroll(scrollPosition, null, options);
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) => E.scroll(scrollPosition, style, options);
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) => E.scroll(scrollPosition, null, options);
        public static void EndScrollView() => E.end();
        public static Rect GetControlRect(params GUILayoutOption[] options) => E.control_rect(true, 18, null, options);
        public static Rect GetControlRect(bool hasLabel, params GUILayoutOption[] options) => E.control_rect(hasLabel, 18, null, options);
        public static Rect GetControlRect(bool hasLabel, float height, params GUILayoutOption[] options) => E.control_rect(hasLabel, height, null, options);
        public static Rect GetControlRect(bool hasLabel, float height, GUIStyle style, params GUILayoutOption[] options) => E.control_rect(hasLabel, height, style, options);

        public static void PrefixLabel(string label) => E.prefix_label(E.layout(0, 18, null, new[] { GUILayout.Width(EditorGUIUtility.labelWidth) }), label);
        public static void PrefixLabel(string label, GUIStyle followingStyle) => PrefixLabel(label);
        public static void PrefixLabel(GUIContent label) => PrefixLabel(E.str(label));
        public static void PrefixLabel(GUIContent label, GUIStyle followingStyle) => PrefixLabel(E.str(label));
        public static void LabelField(string label, params GUILayoutOption[] options) => LabelField(label, EditorStyles.label, options);
        public static void LabelField(string label, GUIStyle style, params GUILayoutOption[] options) => E.label(T(label, style, options), label);
        public static void LabelField(string label, string label2, params GUILayoutOption[] options) => LabelField(label, label2, EditorStyles.label, options);
        public static void LabelField(string label, string label2, GUIStyle style, params GUILayoutOption[] options) => E.label(R(label, options), label, label2);
        public static void LabelField(GUIContent label, params GUILayoutOption[] options) => LabelField(E.str(label), options);
        public static void LabelField(GUIContent label, GUIStyle style, params GUILayoutOption[] options) => LabelField(E.str(label), style, options);
        public static void LabelField(GUIContent label, GUIContent label2, params GUILayoutOption[] options) => LabelField(E.str(label), E.str(label2), options);
        public static void LabelField(GUIContent label, GUIContent label2, GUIStyle style, params GUILayoutOption[] options) => LabelField(E.str(label), E.str(label2), style, options);
        public static void HelpBox(string message, MessageType type) => E.help(E.layout(E.width_of(message) + 40, 18 * E.lines(message) + 10, null, null), message, type);
        public static void HelpBox(string message, MessageType type, bool wide) => HelpBox(message, type);
        public static void HelpBox(GUIContent content, bool wide = true) => HelpBox(E.str(content), MessageType.None);

        public static bool Foldout(bool foldout, string content) => Foldout(foldout, content, EditorStyles.foldout);
        public static bool Foldout(bool foldout, string content, GUIStyle style) => E.toggle(E.text_rect(content, style, null, 14), content, foldout, "foldout");
        public static bool Foldout(bool foldout, string content, bool toggleOnLabelClick) => Foldout(foldout, content);
        public static bool Foldout(bool foldout, string content, bool toggleOnLabelClick, GUIStyle style) => Foldout(foldout, content, style);
        public static bool Foldout(bool foldout, GUIContent content) => Foldout(foldout, E.str(content));
        public static bool Foldout(bool foldout, GUIContent content, GUIStyle style) => Foldout(foldout, E.str(content), style);
        public static bool Foldout(bool foldout, GUIContent content, bool toggleOnLabelClick) => Foldout(foldout, E.str(content));
        public static bool Foldout(bool foldout, GUIContent content, bool toggleOnLabelClick, GUIStyle style) => Foldout(foldout, E.str(content), style);

        public static bool Toggle(bool value, params GUILayoutOption[] options) => E.toggle(E.layout(16, 18, null, options), "", value);
        public static bool Toggle(string label, bool value, params GUILayoutOption[] options) => E.toggle(R(label, options), label, value);
        public static bool Toggle(string label, bool value, GUIStyle style, params GUILayoutOption[] options) => Toggle(label, value, options);
        public static bool Toggle(GUIContent label, bool value, params GUILayoutOption[] options) => Toggle(E.str(label), value, options);
        public static bool Toggle(GUIContent label, bool value, GUIStyle style, params GUILayoutOption[] options) => Toggle(E.str(label), value, options);
        public static bool ToggleLeft(string label, bool value, params GUILayoutOption[] options) => E.toggle(E.text_rect(label, EditorStyles.label, options, 20), label, value);
        public static bool ToggleLeft(string label, bool value, GUIStyle labelStyle, params GUILayoutOption[] options) => ToggleLeft(label, value, options);
        public static bool ToggleLeft(GUIContent label, bool value, params GUILayoutOption[] options) => ToggleLeft(E.str(label), value, options);
        public static float FloatField(float value, params GUILayoutOption[] options) => E.float_field(R("", options), "", value);
        public static float FloatField(string label, float value, params GUILayoutOption[] options) => E.float_field(R(label, options), label, value);
        public static float FloatField(GUIContent label, float value, params GUILayoutOption[] options) => FloatField(E.str(label), value, options);
        public static int IntField(int value, params GUILayoutOption[] options) => E.int_field(R("", options), "", value);
        public static int IntField(string label, int value, params GUILayoutOption[] options) => E.int_field(R(label, options), label, value);
        public static int IntField(GUIContent label, int value, params GUILayoutOption[] options) => IntField(E.str(label), value, options);
        public static float Slider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => Slider("", value, leftValue, rightValue, options);
        public static float Slider(string label, float value, float leftValue, float rightValue, params GUILayoutOption[] options) => E.float_field(R(label, options), label, value, leftValue, rightValue);
        public static float Slider(GUIContent label, float value, float leftValue, float rightValue, params GUILayoutOption[] options) => Slider(E.str(label), value, leftValue, rightValue, options);
        public static int IntSlider(int value, int leftValue, int rightValue, params GUILayoutOption[] options) => IntSlider("", value, leftValue, rightValue, options);
        public static int IntSlider(string label, int value, int leftValue, int rightValue, params GUILayoutOption[] options) => E.int_field(R(label, options), label, value, leftValue, rightValue);
        public static int IntSlider(GUIContent label, int value, int leftValue, int rightValue, params GUILayoutOption[] options) => IntSlider(E.str(label), value, leftValue, rightValue, options);
        public static string TextField(string text, params GUILayoutOption[] options) => E.text_field(R("", options), "", text);
        public static string TextField(string label, string text, params GUILayoutOption[] options) => E.text_field(R(label, options), label, text);
        public static string TextField(GUIContent label, string text, params GUILayoutOption[] options) => TextField(E.str(label), text, options);
        public static Color ColorField(Color value, params GUILayoutOption[] options) => E.color_field(R("", options), "", value);
        public static Color ColorField(string label, Color value, params GUILayoutOption[] options) => E.color_field(R(label, options), label, value);
        public static Color ColorField(GUIContent label, Color value, params GUILayoutOption[] options) => ColorField(E.str(label), value, options);
        public static Color ColorField(GUIContent label, Color value, bool showEyedropper, bool showAlpha, bool hdr, params GUILayoutOption[] options) => ColorField(E.str(label), value, options);
        public static Vector2 Vector2Field(string label, Vector2 value, params GUILayoutOption[] options) => E.vector_field(R(label, options), label, value, 2);
        public static Vector2 Vector2Field(GUIContent label, Vector2 value, params GUILayoutOption[] options) => Vector2Field(E.str(label), value, options);
        public static Vector3 Vector3Field(string label, Vector3 value, params GUILayoutOption[] options) => E.vector_field(R(label, options), label, value, 3);
        public static Vector3 Vector3Field(GUIContent label, Vector3 value, params GUILayoutOption[] options) => Vector3Field(E.str(label), value, options);
        public static Vector4 Vector4Field(string label, Vector4 value, params GUILayoutOption[] options) => E.vector_field(R(label, options), label, value, 4);
        public static Vector4 Vector4Field(GUIContent label, Vector4 value, params GUILayoutOption[] options) => Vector4Field(E.str(label), value, options);
        public static Object ObjectField(Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options) => E.object_field(R("", options), "", obj, objType);
        public static Object ObjectField(string label, Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options) => E.object_field(R(label, options), label, obj, objType);
        public static Object ObjectField(GUIContent label, Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options) => ObjectField(E.str(label), obj, objType, allowSceneObjects, options);
        public static int Popup(int selectedIndex, string[] displayedOptions, params GUILayoutOption[] options) => Popup("", selectedIndex, displayedOptions, options);
        public static int Popup(string label, int selectedIndex, string[] displayedOptions, params GUILayoutOption[] options) => E.popup(R(label, options), label, selectedIndex, displayedOptions);
        public static int Popup(int selectedIndex, GUIContent[] displayedOptions, params GUILayoutOption[] options) => Popup("", selectedIndex, E.names(displayedOptions), options);
        public static int Popup(GUIContent label, int selectedIndex, GUIContent[] displayedOptions, params GUILayoutOption[] options) => Popup(E.str(label), selectedIndex, E.names(displayedOptions), options);
        public static int IntPopup(int selectedValue, string[] displayedOptions, int[] optionValues, params GUILayoutOption[] options) => IntPopup("", selectedValue, displayedOptions, optionValues, options);
        public static int IntPopup(string label, int selectedValue, string[] displayedOptions, int[] optionValues, params GUILayoutOption[] options) => E.int_popup(R(label, options), label, selectedValue, displayedOptions, optionValues);
        public static int IntPopup(GUIContent label, int selectedValue, GUIContent[] displayedOptions, int[] optionValues, params GUILayoutOption[] options) => IntPopup(E.str(label), selectedValue, E.names(displayedOptions), optionValues, options);
        public static Enum EnumPopup(Enum selected, params GUILayoutOption[] options) => EnumPopup("", selected, options);
        public static Enum EnumPopup(string label, Enum selected, params GUILayoutOption[] options) => E.enum_popup(R(label, options), label, selected);
        public static Enum EnumPopup(GUIContent label, Enum selected, params GUILayoutOption[] options) => EnumPopup(E.str(label), selected, options);
    }

    public class EditorGUIUtility {
        static float label_width;
        /// <summary>0 (the start of every pass) means Unity's inspector default.</summary>
        public static float labelWidth { get => label_width > 0 ? label_width : Math.Max(currentViewWidth * 0.45f - 40, 120); set => label_width = value; }
        public static float fieldWidth { get; set; } = 50;
        public static float currentViewWidth => E.root.width;
        public static float singleLineHeight => 18;
        public static float standardVerticalSpacing => 2;
        public static bool isProSkin => false;
        /// <summary>Kept in memory.</summary>
        public static string systemCopyBuffer { get; set; } = "";
        /// <summary>Recorded with the screen's controls; prints nothing.</summary>
        public static void AddCursorRect(Rect position, MouseCursor mouse) => E.add("cursor", null, mouse.ToString(), position, false);
        public static void AddCursorRect(Rect position, MouseCursor mouse, int controlID) => AddCursorRect(position, mouse);
    }

    public sealed class EditorStyles {
        public static GUIStyle label => GUIStyle.builtin("label");
        public static GUIStyle boldLabel => GUIStyle.builtin("boldLabel");
        public static GUIStyle miniLabel => GUIStyle.builtin("miniLabel");
        public static GUIStyle miniBoldLabel => GUIStyle.builtin("miniBoldLabel");
        public static GUIStyle largeLabel => GUIStyle.builtin("largeLabel");
        public static GUIStyle wordWrappedLabel => GUIStyle.builtin("wordWrappedLabel");
        public static GUIStyle wordWrappedMiniLabel => GUIStyle.builtin("wordWrappedMiniLabel");
        public static GUIStyle centeredGreyMiniLabel => GUIStyle.builtin("centeredGreyMiniLabel");
        public static GUIStyle linkLabel => GUIStyle.builtin("linkLabel");
        public static GUIStyle helpBox => GUIStyle.builtin("helpBox");
        public static GUIStyle foldout => GUIStyle.builtin("foldout");
        public static GUIStyle foldoutHeader => GUIStyle.builtin("foldoutHeader");
        public static GUIStyle toolbar => GUIStyle.builtin("toolbar");
        public static GUIStyle toolbarButton => GUIStyle.builtin("toolbarButton");
        public static GUIStyle miniButton => GUIStyle.builtin("miniButton");
        public static GUIStyle miniButtonLeft => GUIStyle.builtin("miniButtonLeft");
        public static GUIStyle miniButtonMid => GUIStyle.builtin("miniButtonMid");
        public static GUIStyle miniButtonRight => GUIStyle.builtin("miniButtonRight");
        public static GUIStyle textField => GUIStyle.builtin("textField");
        public static GUIStyle textArea => GUIStyle.builtin("textArea");
        public static GUIStyle numberField => GUIStyle.builtin("numberField");
        public static GUIStyle popup => GUIStyle.builtin("popup");
        public static GUIStyle toggle => GUIStyle.builtin("toggle");
        public static GUIStyle objectField => GUIStyle.builtin("objectField");
    }
}
