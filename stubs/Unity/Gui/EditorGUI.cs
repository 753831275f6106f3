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
            // An EndChangeCheck without a matching BeginChangeCheck finds the stack empty and adds
            // nothing, whereas Unity pops its stack and throws.
            GUI.changed |= E.changes.Count > 0 && E.changes.Pop();
            return changed;
        }

        public static Rect IndentedRect(Rect source) {
            float indent = Math.Max(indentLevel, 0) * 15;
            return new Rect(source.x + indent, source.y, source.width - indent, source.height);
        }

        public static void DrawRect(Rect rect, Color color) => E.add("rect", null, color.ToString(), rect, false);
        public static void DrawTextureTransparent(Rect position, Texture image) => E.image(position, image);

        public static bool Foldout(Rect position, bool foldout, string content) => E.toggle(position, content, foldout, "foldout");
        /// <summary>
        /// toggleOnLabelClick and style are ignored in this stub.
        /// </summary>
        public static bool Foldout(Rect position, bool foldout, GUIContent content, bool toggleOnLabelClick, GUIStyle style) => Foldout(position, foldout, E.str(content));

        public static bool Toggle(Rect position, string label, bool value) => E.toggle(position, label, value);
        public static float FloatField(Rect position, string label, float value) => E.float_field(position, label, value);
        public static int IntField(Rect position, string label, int value) => E.int_field(position, label, value);
        public static float Slider(Rect position, string label, float value, float leftValue, float rightValue) => E.float_field(position, label, value, leftValue, rightValue);
        public static string TextField(Rect position, string label, string text) => E.text_field(position, label, text);
        public static Color ColorField(Rect position, string label, Color value) => E.color_field(position, label, value);
        /// <summary>
        /// showEyedropper, showAlpha and hdr are ignored in this stub.
        /// </summary>
        public static Color ColorField(Rect position, GUIContent label, Color value, bool showEyedropper, bool showAlpha, bool hdr) => E.color_field(position, E.str(label), value);
        public static Vector2 Vector2Field(Rect position, string label, Vector2 value) => E.vector_field(position, label, value, 2);
        public static Vector3 Vector3Field(Rect position, string label, Vector3 value) => E.vector_field(position, label, value, 3);
        /// <summary>
        /// allowSceneObjects is ignored in this stub.
        /// </summary>
        public static Object ObjectField(Rect position, string label, Object obj, Type objType, bool allowSceneObjects) => E.object_field(position, label, obj, objType);
        public static int Popup(Rect position, string label, int selectedIndex, string[] displayedOptions) => E.popup(position, label, selectedIndex, displayedOptions);
        public static int IntPopup(Rect position, string label, int selectedValue, string[] displayedOptions, int[] optionValues) => E.int_popup(position, label, selectedValue, displayedOptions, optionValues);
    }
}
