// Stand-in for the Unity editor (IMGUI part): EditorGUI (rect-based editor controls), MessageType,
// MouseCursor. Controls are drawn as text and take the host's input through Gui_Engine.
using System;
using UnityEngine;
using E = UnityEngine.Gui_Engine;
using Object = UnityEngine.Object;

namespace UnityEditor {
    public enum MessageType { None, Info, Warning, Error }

    public enum MouseCursor {
        Arrow, Text, ResizeVertical, ResizeHorizontal, Link, SlideArrow, ResizeUpRight, ResizeUpLeft, MoveArrow,
        RotateArrow, ScaleArrow, ArrowPlus, ArrowMinus, Pan, Orbit, Zoom, FPS, CustomCursor, SplitResizeUpDown, SplitResizeLeftRight
    }

    public sealed class EditorGUI {
        public static int indentLevel { get; set; }
        public static bool showMixedValue { get; set; }

        public static void BeginChangeCheck() {
            E.changes.Push(GUI.changed);
            GUI.changed = false;
        }
        public static bool EndChangeCheck() {
            bool changed = GUI.changed;
            GUI.changed |= E.changes.Count > 0 && E.changes.Pop();
            return changed;
        }
        public static void BeginDisabledGroup(bool disabled) {
            E.enables.Push(GUI.enabled);
            GUI.enabled &= !disabled;
        }
        public static void EndDisabledGroup() {
            if (E.enables.Count > 0) GUI.enabled = E.enables.Pop();
        }
        public struct DisabledScope : IDisposable {
            public DisabledScope(bool disabled) { BeginDisabledGroup(disabled); }
            public void Dispose() => EndDisabledGroup();
        }

        public static Rect IndentedRect(Rect source) {
            float indent = Math.Max(indentLevel, 0) * 15;
            return new Rect(source.x + indent, source.y, source.width - indent, source.height);
        }
        public static Rect PrefixLabel(Rect totalPosition, GUIContent label) {
            float w = EditorGUIUtility.labelWidth;
            E.prefix_label(new Rect(totalPosition.x, totalPosition.y, w, totalPosition.height), E.str(label));
            return new Rect(totalPosition.x + w, totalPosition.y, Math.Max(0, totalPosition.width - w), totalPosition.height);
        }
        public static Rect PrefixLabel(Rect totalPosition, GUIContent label, GUIStyle style) => PrefixLabel(totalPosition, label);

        public static void LabelField(Rect position, string label) => E.label(position, label);
        public static void LabelField(Rect position, string label, GUIStyle style) => E.label(position, label);
        public static void LabelField(Rect position, string label, string label2) => E.label(position, label, label2);
        public static void LabelField(Rect position, string label, string label2, GUIStyle style) => E.label(position, label, label2);
        public static void LabelField(Rect position, GUIContent label) => E.label(position, E.str(label));
        public static void LabelField(Rect position, GUIContent label, GUIStyle style) => E.label(position, E.str(label));
        public static void LabelField(Rect position, GUIContent label, GUIContent label2) => E.label(position, E.str(label), E.str(label2));
        public static void LabelField(Rect position, GUIContent label, GUIContent label2, GUIStyle style) => E.label(position, E.str(label), E.str(label2));
        public static void HelpBox(Rect position, string message, MessageType type) => E.help(position, message, type);
        public static void DrawRect(Rect rect, Color color) => E.add("rect", null, color.ToString(), rect, false);
        public static void DrawTextureTransparent(Rect position, Texture image) => E.image(position, image);
        public static void DrawTextureTransparent(Rect position, Texture image, ScaleMode scaleMode) => E.image(position, image);
        public static void DrawTextureTransparent(Rect position, Texture image, ScaleMode scaleMode, float imageAspect) => E.image(position, image);
        public static void DrawPreviewTexture(Rect position, Texture image) => E.image(position, image);
        public static void DrawPreviewTexture(Rect position, Texture image, Material mat) => E.image(position, image);
        public static void DrawPreviewTexture(Rect position, Texture image, Material mat, ScaleMode scaleMode) => E.image(position, image);

        public static bool Foldout(Rect position, bool foldout, string content) => E.toggle(position, content, foldout, "foldout");
        public static bool Foldout(Rect position, bool foldout, string content, GUIStyle style) => Foldout(position, foldout, content);
        public static bool Foldout(Rect position, bool foldout, string content, bool toggleOnLabelClick) => Foldout(position, foldout, content);
        public static bool Foldout(Rect position, bool foldout, string content, bool toggleOnLabelClick, GUIStyle style) => Foldout(position, foldout, content);
        public static bool Foldout(Rect position, bool foldout, GUIContent content) => Foldout(position, foldout, E.str(content));
        public static bool Foldout(Rect position, bool foldout, GUIContent content, GUIStyle style) => Foldout(position, foldout, E.str(content));
        public static bool Foldout(Rect position, bool foldout, GUIContent content, bool toggleOnLabelClick) => Foldout(position, foldout, E.str(content));
        public static bool Foldout(Rect position, bool foldout, GUIContent content, bool toggleOnLabelClick, GUIStyle style) => Foldout(position, foldout, E.str(content));

        public static bool Toggle(Rect position, bool value) => E.toggle(position, "", value);
        public static bool Toggle(Rect position, string label, bool value) => E.toggle(position, label, value);
        public static bool Toggle(Rect position, string label, bool value, GUIStyle style) => E.toggle(position, label, value);
        public static bool Toggle(Rect position, GUIContent label, bool value) => E.toggle(position, E.str(label), value);
        public static bool Toggle(Rect position, GUIContent label, bool value, GUIStyle style) => E.toggle(position, E.str(label), value);
        public static bool ToggleLeft(Rect position, string label, bool value) => E.toggle(position, label, value);
        public static bool ToggleLeft(Rect position, GUIContent label, bool value) => E.toggle(position, E.str(label), value);
        public static float FloatField(Rect position, float value) => E.float_field(position, "", value);
        public static float FloatField(Rect position, string label, float value) => E.float_field(position, label, value);
        public static float FloatField(Rect position, GUIContent label, float value) => E.float_field(position, E.str(label), value);
        public static int IntField(Rect position, int value) => E.int_field(position, "", value);
        public static int IntField(Rect position, string label, int value) => E.int_field(position, label, value);
        public static int IntField(Rect position, GUIContent label, int value) => E.int_field(position, E.str(label), value);
        public static float Slider(Rect position, float value, float leftValue, float rightValue) => E.float_field(position, "", value, leftValue, rightValue);
        public static float Slider(Rect position, string label, float value, float leftValue, float rightValue) => E.float_field(position, label, value, leftValue, rightValue);
        public static float Slider(Rect position, GUIContent label, float value, float leftValue, float rightValue) => E.float_field(position, E.str(label), value, leftValue, rightValue);
        public static int IntSlider(Rect position, int value, int leftValue, int rightValue) => E.int_field(position, "", value, leftValue, rightValue);
        public static int IntSlider(Rect position, string label, int value, int leftValue, int rightValue) => E.int_field(position, label, value, leftValue, rightValue);
        public static int IntSlider(Rect position, GUIContent label, int value, int leftValue, int rightValue) => E.int_field(position, E.str(label), value, leftValue, rightValue);
        public static string TextField(Rect position, string text) => E.text_field(position, "", text);
        public static string TextField(Rect position, string label, string text) => E.text_field(position, label, text);
        public static string TextField(Rect position, GUIContent label, string text) => E.text_field(position, E.str(label), text);
        public static Color ColorField(Rect position, Color value) => E.color_field(position, "", value);
        public static Color ColorField(Rect position, string label, Color value) => E.color_field(position, label, value);
        public static Color ColorField(Rect position, GUIContent label, Color value) => E.color_field(position, E.str(label), value);
        public static Color ColorField(Rect position, GUIContent label, Color value, bool showEyedropper, bool showAlpha, bool hdr) => E.color_field(position, E.str(label), value);
        public static Vector2 Vector2Field(Rect position, string label, Vector2 value) => E.vector_field(position, label, value, 2);
        public static Vector2 Vector2Field(Rect position, GUIContent label, Vector2 value) => E.vector_field(position, E.str(label), value, 2);
        public static Vector3 Vector3Field(Rect position, string label, Vector3 value) => E.vector_field(position, label, value, 3);
        public static Vector3 Vector3Field(Rect position, GUIContent label, Vector3 value) => E.vector_field(position, E.str(label), value, 3);
        public static Vector4 Vector4Field(Rect position, string label, Vector4 value) => E.vector_field(position, label, value, 4);
        public static Vector4 Vector4Field(Rect position, GUIContent label, Vector4 value) => E.vector_field(position, E.str(label), value, 4);
        public static Object ObjectField(Rect position, Object obj, Type objType, bool allowSceneObjects) => E.object_field(position, "", obj, objType);
        public static Object ObjectField(Rect position, string label, Object obj, Type objType, bool allowSceneObjects) => E.object_field(position, label, obj, objType);
        public static Object ObjectField(Rect position, GUIContent label, Object obj, Type objType, bool allowSceneObjects) => E.object_field(position, E.str(label), obj, objType);
        public static int Popup(Rect position, int selectedIndex, string[] displayedOptions) => E.popup(position, "", selectedIndex, displayedOptions);
        public static int Popup(Rect position, string label, int selectedIndex, string[] displayedOptions) => E.popup(position, label, selectedIndex, displayedOptions);
        public static int Popup(Rect position, int selectedIndex, GUIContent[] displayedOptions) => E.popup(position, "", selectedIndex, E.names(displayedOptions));
        public static int Popup(Rect position, GUIContent label, int selectedIndex, GUIContent[] displayedOptions) => E.popup(position, E.str(label), selectedIndex, E.names(displayedOptions));
        public static int IntPopup(Rect position, int selectedValue, string[] displayedOptions, int[] optionValues) => E.int_popup(position, "", selectedValue, displayedOptions, optionValues);
        public static int IntPopup(Rect position, string label, int selectedValue, string[] displayedOptions, int[] optionValues) => E.int_popup(position, label, selectedValue, displayedOptions, optionValues);
        public static int IntPopup(Rect position, GUIContent label, int selectedValue, GUIContent[] displayedOptions, int[] optionValues) => E.int_popup(position, E.str(label), selectedValue, E.names(displayedOptions), optionValues);
        public static Enum EnumPopup(Rect position, Enum selected) => E.enum_popup(position, "", selected);
        public static Enum EnumPopup(Rect position, string label, Enum selected) => E.enum_popup(position, label, selected);
        public static Enum EnumPopup(Rect position, GUIContent label, Enum selected) => E.enum_popup(position, E.str(label), selected);
    }
}
