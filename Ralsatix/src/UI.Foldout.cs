using System;
using System.Collections.Generic;
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// A section with a header line: its open state (kept in foldout_states under key, or name),
        /// the icon, the enable property as a toggle "Enable name", and when prefix and label are
        /// given, Copy / Paste / Reset of every property whose name starts with prefix (the copy is
        /// kept per label, so Simple 1 pastes into Simple 2). The body is drawn one indent level
        /// deeper while open. tooltip is the header's tooltip; header_style replaces the style's
        /// header.
        /// </summary>
        public static void foldout(string name, Foldout_Style style, Docs docs, Editor_Context ctx, Action<Editor_Context> body,
                                   Texture2D icon = null, string tooltip = null, GUIStyle header_style = null, string key = null,
                                   MaterialProperty enable_prop = null, string prefix = null, string label = null) {
            if (!foldout_states.TryGetValue(key ?? name, out var state)) {
                state = new Foldout_State();
                foldout_states[key ?? name] = state;
            }
            // The header, left to right: icon, name, enable toggle, Copy, Paste, Reset, docs button.
            var line = get_line_rect(style != null && style.button_height > 0 ? style.button_height : 18);
            var rect = line;
            rect.width -= has_docs(docs) ? 20 : 0;
            var has_menu = prefix != null && label != null;
            var reset_rect = has_menu ? cut_right(ref rect, 45) : rect;
            var paste_rect = has_menu ? cut_right(ref rect, 45) : rect;
            var copy_rect = has_menu ? cut_right(ref rect, 45) : rect;
            var toggle_rect = enable_prop != null ? cut_right(ref rect, Mathf.Min(120, rect.width / 3)) : rect;

            if (icon != null) {
                GUI.DrawTexture(new Rect(rect.x, rect.y + 1, 16, 16), icon);
                rect.xMin += 18;
            }
            var header = header_style ?? style?.header ?? EditorStyles.foldout;
            state.expected_state = EditorGUI.Foldout(rect, state.expected_state, new GUIContent(name, tooltip), true, header);

            if (enable_prop != null) {
                property_field(toggle_rect, null, enable_prop.hasMixedValue, ctx,
                    r => GUI.Toggle(r, float_prop_to_bool(enable_prop), "Enable " + name), v => enable_prop.floatValue = v ? 1 : 0);
            }
            var was_enabled = GUI.enabled;
            if (has_menu) {
                if (GUI.Button(copy_rect, "Copy")) {
                    copy_buffers[label] = new Copy_Buffer {
                        data_type = typeof(List<Paste_Property>),
                        data = ctx.props.Where(p => p.name.StartsWith(prefix)).Select(p => new Paste_Property {
                            endpoint = p.name.Substring(prefix.Length), value = new Default_Value(p)
                        }).ToList(),
                    };
                }
                GUI.enabled = was_enabled && ctx.can_edit && copy_buffers.ContainsKey(label);
                if (GUI.Button(paste_rect, "Paste")) {
                    foreach (var pasted in (List<Paste_Property>)copy_buffers[label].data) {
                        var prop = find_prop(prefix + pasted.endpoint, ctx.prop_lut, true);
                        if (prop != null) {
                            pasted.value.apply(prop);
                        }
                    }
                    GUI.changed = true;
                }
                GUI.enabled = was_enabled && ctx.can_edit;
                if (GUI.Button(reset_rect, "Reset")) {
                    foreach (var prop in ctx.props.Where(p => p.name.StartsWith(prefix))) {
                        if (Autogen.DEFAULT_VALUES.TryGetValue(prop.name, out var value)) {
                            value.apply(prop);
                        }
                    }
                    GUI.changed = true;
                }
                GUI.enabled = was_enabled;
            }
            docs_button_rect(line, docs);

            if (state.expected_state) {
                EditorGUI.indentLevel++;
                body(ctx);
                EditorGUI.indentLevel--;
            }
        }
    }
}
