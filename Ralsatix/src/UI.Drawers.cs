using System;
using System.Collections.Generic;
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// The kind of data a popup stores; every popup stores its value as a float.
        /// </summary>
        public enum Data_Kind { none }

        /// <summary>
        /// One value of any MaterialProperty type: the number of a Float/Range/Int, the vector of a
        /// Color/Vector, or the texture. Made from a property (copy) or a shader default, applied to
        /// a property of the same type (paste, reset).
        /// </summary>
        public class Default_Value {
            public MaterialProperty.PropType type;
            public float number;
            public Vector4 vector;
            public Texture texture;

            public Default_Value(MaterialProperty.PropType type, float number, Vector4 vector) {
                this.type = type;
                this.number = number;
                this.vector = vector;
            }

            public Default_Value(MaterialProperty prop) {
                type = prop.type;
                if (type == MaterialProperty.PropType.Texture) {
                    texture = prop.textureValue;
                } else if (type == MaterialProperty.PropType.Color) {
                    vector = prop.colorValue;
                } else if (type == MaterialProperty.PropType.Vector) {
                    vector = prop.vectorValue;
                } else {
                    number = prop.floatValue;
                }
            }

            public void apply(MaterialProperty prop) {
                switch (type) {
                    case MaterialProperty.PropType.Texture: prop.textureValue = texture; break;
                    case MaterialProperty.PropType.Color: prop.colorValue = vector; break;
                    case MaterialProperty.PropType.Vector: prop.vectorValue = vector; break;
                    default: prop.floatValue = number; break;
                }
            }
        }

        public static bool float_prop_to_bool(MaterialProperty prop) {
            return prop != null && prop.floatValue != 0;
        }

        public static MaterialProperty find_prop(string name, Dictionary<string, MaterialProperty> lut, bool can_be_null = false) {
            if (lut != null && lut.TryGetValue(name, out var prop)) {
                return prop;
            }
            return can_be_null ? null : EMPTY_MATERIAL_PROP;
        }

        public static MaterialProperty find_prop(string name, MaterialProperty[] props, bool can_be_null = false) {
            var prop = props?.FirstOrDefault(p => p != null && p.name == name);
            return prop ?? (can_be_null ? null : EMPTY_MATERIAL_PROP);
        }

        /// <summary>
        /// One layout line of the given height, indented by EditorGUI.indentLevel.
        /// </summary>
        public static Rect get_line_rect(float height) {
            return EditorGUI.IndentedRect(EditorGUILayout.GetControlRect(false, height));
        }

        /// <summary>
        /// Takes `width` pixels (plus a 2 pixel gap) off the right end of rect and returns them.
        /// </summary>
        static Rect cut_right(ref Rect rect, float width) {
            var cut = new Rect(rect.xMax - width, rect.y, width, rect.height);
            rect.width -= width + 2;
            return cut;
        }

        /// <summary>
        /// Draws the "?" docs button at the right end of rect (none for null or Docs.none) and
        /// returns the rest of the rect.
        /// </summary>
        public static Rect docs_button_rect(Rect rect, Docs docs) {
            if (!has_docs(docs)) {
                return rect;
            }
            var button_rect = cut_right(ref rect, 18);
            if (GUI.Button(button_rect, "?")) {
                Documentation_Popup.show(button_rect, docs);
            }
            return rect;
        }

        static bool has_docs(Docs docs) {
            return docs != null && docs != Docs.none;
        }

        /// <summary>
        /// Draws one field on rect (its docs button after it, at the right end) with the mixed-value
        /// state, enabled only when the caller's GUI is enabled and the context may edit (a null
        /// context may); `write` gets the value only on a change.
        /// </summary>
        static void property_field<T>(Rect rect, Docs docs, bool mixed, Editor_Context ctx, Func<Rect, T> draw, Action<T> write) {
            var field_rect = rect;
            field_rect.width -= has_docs(docs) ? 20 : 0;
            var was_enabled = GUI.enabled;
            GUI.enabled = was_enabled && (ctx == null || ctx.can_edit);
            EditorGUI.showMixedValue = mixed;
            EditorGUI.BeginChangeCheck();
            var value = draw(field_rect);
            if (EditorGUI.EndChangeCheck()) {
                write(value);
            }
            EditorGUI.showMixedValue = false;
            GUI.enabled = was_enabled;
            docs_button_rect(rect, docs);
        }

        public static void float_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.FloatField(r, label, prop.floatValue), v => prop.floatValue = v);
        }

        public static void range_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            var limits = prop.rangeLimits;
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.Slider(r, label, prop.floatValue, limits.x, limits.y), v => prop.floatValue = v);
        }

        public static void color_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            var hdr = (prop.flags & MaterialProperty.PropFlags.HDR) != 0;
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.ColorField(r, new GUIContent(label), prop.colorValue, true, true, hdr), v => prop.colorValue = v);
        }

        public static void toggle_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.Toggle(r, label, float_prop_to_bool(prop)), v => prop.floatValue = v ? 1 : 0);
        }

        public static void vector2_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.Vector2Field(r, label, prop.vectorValue), v => {
                var old = prop.vectorValue;
                prop.vectorValue = new Vector4(v.x, v.y, old.z, old.w);
            });
        }

        public static void vector3_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            property_field(get_line_rect(18), docs, prop.hasMixedValue, ctx, r => EditorGUI.Vector3Field(r, label, prop.vectorValue), v => {
                prop.vectorValue = new Vector4(v.x, v.y, v.z, prop.vectorValue.w);
            });
        }

        /// <summary>
        /// A texture slot on its own line; `extra` (UV source, sampler settings...) is drawn below
        /// it one indent level deeper.
        /// </summary>
        public static void texture_property(string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null, Action extra = null) {
            texture_property(get_line_rect(18), label, prop, ctx, docs);
            if (extra != null) {
                EditorGUI.indentLevel++;
                extra();
                EditorGUI.indentLevel--;
            }
        }

        public static void texture_property(Rect rect, string label, MaterialProperty prop, Editor_Context ctx, Docs docs = null) {
            property_field(rect, docs, prop.hasMixedValue, ctx,
                r => (Texture)EditorGUI.ObjectField(r, label, prop.textureValue, typeof(Texture), false), v => prop.textureValue = v);
        }

        /// <summary>
        /// Edits the override tag `tag_name` of every selected material as text.
        /// </summary>
        public static void string_property(string label, string tag_name, Editor_Context ctx) {
            var tags = material_targets(ctx).Select(m => m.GetTag(tag_name, false)).ToList();
            property_field(get_line_rect(18), null, tags.Distinct().Count() > 1, ctx, r => EditorGUI.TextField(r, label, tags.FirstOrDefault() ?? ""), v => {
                foreach (var material in material_targets(ctx)) {
                    material.SetOverrideTag(tag_name, v);
                }
            });
        }

        /// <summary>
        /// A popup of names over values, stored in the property as a float. Returns the current
        /// value, the new one when it was just picked. A null context is editable.
        /// </summary>
        public static int popup_property(string label, MaterialProperty prop, int[] values, string[] names, Data_Kind kind = Data_Kind.none, Editor_Context context = null, Docs for_docs = null) {
            var value = (int)prop.floatValue;
            property_field(get_line_rect(18), for_docs, prop.hasMixedValue, context, r => EditorGUI.IntPopup(r, label, value, names, values), v => {
                value = v;
                prop.floatValue = v;
            });
            return value;
        }

        public static bool popup_base(Rect rect, string label, ref int value, int[] values, string[] names) {
            EditorGUI.BeginChangeCheck();
            value = EditorGUI.IntPopup(rect, label, value, names, values);
            return EditorGUI.EndChangeCheck();
        }

        public static void blend_mode_dropdown(MaterialProperty prop, Editor_Context ctx) {
            popup_property("Blend Mode", prop, BLEND_MODE_VALUES, BLEND_MODE_NAMES, Data_Kind.none, ctx, Docs.BLEND_MODE);
        }

        public static void uv_source_selection(MaterialProperty prop, Editor_Context ctx) {
            popup_property("UV Source", prop, UV_SOURCE_VALUES, UV_SOURCE_NAMES, Data_Kind.none, ctx, Docs.UV_SOURCE);
        }

        /// <summary>
        /// Scale, offset, scroll and rotation of a texture, stored as texture_name + "_Scale",
        /// "_Offset", "_Scroll" and "_Rotation".
        /// </summary>
        public static void texture_sampler_props(string texture_name, Editor_Context ctx) {
            vector2_property("Scale", ctx.find_prop(texture_name + "_Scale"), ctx, Docs.TEXTURE_SCALE);
            vector2_property("Offset", ctx.find_prop(texture_name + "_Offset"), ctx, Docs.TEXTURE_OFFSET);
            vector2_property("Scroll", ctx.find_prop(texture_name + "_Scroll"), ctx, Docs.TEXTURE_SCROLL);
            float_property("Rotation", ctx.find_prop(texture_name + "_Rotation"), ctx, Docs.TEXTURE_ROTATION);
        }

        /// <summary>
        /// A button on an (already indented) line rect, with the docs button at its right.
        /// </summary>
        public static bool indented_button(Rect rect, string label, Docs docs) {
            return GUI.Button(docs_button_rect(rect, docs), label);
        }

        /// <summary>
        /// A warning box with a "Fix" button below it; true when the button was clicked.
        /// </summary>
        public static bool handle_warning(string message) {
            EditorGUILayout.HelpBox(message, MessageType.Warning);
            return indented_button("Fix");
        }

        /// <summary>
        /// One read-only line: the label and Yes or No.
        /// </summary>
        public static void yes_no_label(string label, bool value) {
            EditorGUILayout.LabelField(label, value ? "Yes" : "No");
        }
    }
}
