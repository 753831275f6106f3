using System;
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// The UV centre config Quick Setup edits, 0..3 for Config 1..4 (UV_Center.slot_1..4).
        /// Static, so the choice survives redraws and is shared by every inspector.
        /// </summary>
        public static int quick_setup_config = 0;
        public static string quick_setup_search = "";
        /// <summary>
        /// Note of the last applied avatar preset, shown until another preset is applied.
        /// </summary>
        public static string quick_setup_note;

        /// <summary>
        /// A property of the edited config, e.g. "_UVCenter_2_EyeCount" for Config 2.
        /// </summary>
        static MaterialProperty uv_center_prop(Editor_Context ctx, string suffix) {
            return ctx.find_prop($"_UVCenter_{quick_setup_config + 1}_{suffix}", false);
        }

        /// <summary>
        /// A property of one eye (0-based) of the edited config, e.g. "_UVCenter_1_Eye_2_Scale".
        /// </summary>
        static MaterialProperty uv_center_eye_prop(Editor_Context ctx, int eye, string suffix) {
            return uv_center_prop(ctx, $"Eye_{eye + 1}_{suffix}");
        }

        /// <summary>
        /// Which UV centre config (or Advanced) a spiral uses, stored in its "_UVCenter" property.
        /// </summary>
        public static void uv_center_selection(MaterialProperty prop, Editor_Context ctx) {
            popup_property("UV Center", prop, UV_CENTER_VALUES, UV_CENTER_NAMES, Data_Kind.none, ctx, Docs.UV_CENTER);
        }

        /// <summary>
        /// A preset fits a config when it has 1..4 eyes and a UV source of 0..7.
        /// </summary>
        public static bool is_config_preset(Center_Preset preset) {
            return preset?.eyes != null && preset.eyes.Length >= EYE_COUNT_VALUES[0] && preset.eyes.Length <= EYE_COUNT_VALUES[^1]
                && preset.eyes.All(eye => eye != null) && preset.uv_source >= 0 && preset.uv_source < (int)UV_Source.max;
        }

        /// <summary>
        /// The edited config as a preset without name or note: its UV source and one eye per
        /// counted eye (the count clamped to 1..4).
        /// </summary>
        public static Center_Preset config_to_preset(Editor_Context ctx) {
            var eyes = new Center_Preset.Eye[Mathf.Clamp((int)uv_center_prop(ctx, "EyeCount").floatValue, EYE_COUNT_VALUES[0], EYE_COUNT_VALUES[^1])];
            for (int i = 0; i < eyes.Length; i++) {
                eyes[i] = new Center_Preset.Eye {
                    center   = uv_center_eye_prop(ctx, i, "Center").vectorValue,
                    scale    = uv_center_eye_prop(ctx, i, "Scale").vectorValue,
                    rotation = uv_center_eye_prop(ctx, i, "Rotation").floatValue,
                };
            }
            return new Center_Preset { eyes = eyes, uv_source = (int)uv_center_prop(ctx, "UVSource").floatValue };
        }

        /// <summary>
        /// Writes a preset (see is_config_preset) into the edited config. The property writes reach
        /// every selected material; eyes beyond the preset's count keep their values.
        /// </summary>
        public static void preset_to_config(Center_Preset preset, Editor_Context ctx) {
            uv_center_prop(ctx, "EyeCount").floatValue = preset.eyes.Length;
            uv_center_prop(ctx, "UVSource").floatValue = preset.uv_source;
            for (int i = 0; i < preset.eyes.Length; i++) {
                uv_center_eye_prop(ctx, i, "Center").vectorValue  = preset.eyes[i].center;
                uv_center_eye_prop(ctx, i, "Scale").vectorValue   = preset.eyes[i].scale;
                uv_center_eye_prop(ctx, i, "Rotation").floatValue = preset.eyes[i].rotation;
            }
        }

        /// <summary>
        /// The clipboard's preset, or null when the text is no Center_Preset_Clipboard_V1 JSON of a
        /// preset that fits a config.
        /// </summary>
        public static Center_Preset parse_center_preset_clipboard(string text) {
            try {
                var clip = JsonUtility.FromJson<Center_Preset_Clipboard_V1>(text);
                return clip != null && clip.version == 1 && is_config_preset(clip.preset) ? clip.preset : null;
            } catch (Exception) {
                return null;
            }
        }

        public static void quick_setup_ui(Editor_Context ctx) {
            Custom_Center_Presets.update_tick();

            begin_group();
            quick_setup_config = EditorGUILayout.IntPopup("Config", quick_setup_config, UV_CENTER_NAMES[..4], UV_CENTER_VALUES[..4]);
            var eye_count = popup_property("Eye Count", uv_center_prop(ctx, "EyeCount"), EYE_COUNT_VALUES, EYE_COUNT_NAMES, Data_Kind.none, ctx, Docs.EYE_COUNT);
            uv_source_selection(uv_center_prop(ctx, "UVSource"), ctx);
            end_group();

            for (int i = 0; i < Mathf.Min(eye_count, EYE_COUNT_VALUES[^1]); i++) {
                begin_group();
                EditorGUILayout.LabelField($"Eye {i + 1}", bold_label);
                var center = uv_center_eye_prop(ctx, i, "Center");
                vector2_property("Center", center, ctx, Docs.EYE_CENTER);
                GUI.enabled = ctx.can_edit;
                if (indented_button("Pick")) {
                    // The picker writes the clicked UV point straight into this eye's centre.
                    var picker = UV_Center_Picker.open();
                    picker.ctx = ctx;
                    picker.center_prop = center;
                }
                GUI.enabled = true;
                vector2_property("Scale", uv_center_eye_prop(ctx, i, "Scale"), ctx, Docs.EYE_SCALE);
                float_property("Rotation", uv_center_eye_prop(ctx, i, "Rotation"), ctx, Docs.EYE_ROTATION);
                end_group();
            }

            EditorGUILayout.Space();
            toggle_property("UV Center Advanced Mode", ctx.prop_uv_center_advanced_mode, ctx, Docs.UV_CENTER_ADVANCED_MODE);
            EditorGUILayout.Space();

            begin_group();
            EditorGUILayout.LabelField("Avatar Presets", bold_label);
            quick_setup_search = EditorGUILayout.TextField("Search", quick_setup_search) ?? "";
            if (!string.IsNullOrEmpty(quick_setup_note)) {
                EditorGUILayout.HelpBox(quick_setup_note, MessageType.Info);
            }
            GUI.enabled = ctx.can_edit;
            foreach (var preset in Center_Preset.center_presets.Concat(Custom_Center_Presets.data.presets)) {
                if (is_config_preset(preset) && (preset.name ?? "").Contains(quick_setup_search, StringComparison.OrdinalIgnoreCase)
                    && indented_button(preset.name)) {
                    preset_to_config(preset, ctx);
                    quick_setup_note = preset.note;
                }
            }
            GUI.enabled = true;
            end_group();

            var save_rect = get_line_rect(18);
            if (indented_button(save_rect, "Save as Custom Preset", Docs.none)) {
                PopupWindow.Show(save_rect, new Create_Custom_Center_Preset_Popup { preset = config_to_preset(ctx) });
            }
            EditorGUILayout.BeginHorizontal();
            if (indented_button(copy_to_clipboard_text)) {
                EditorGUIUtility.systemCopyBuffer = JsonUtility.ToJson(new Center_Preset_Clipboard_V1 { preset = config_to_preset(ctx) });
            }
            GUI.enabled = ctx.can_edit;
            if (GUILayout.Button(paste_from_clipboard_text)) {
                var pasted = parse_center_preset_clipboard(EditorGUIUtility.systemCopyBuffer);
                if (pasted != null) {
                    preset_to_config(pasted, ctx);
                } else {
                    EditorUtility.DisplayDialog("ObdaRel Hypno", "The clipboard holds no center preset, so nothing was pasted.\n\nCopy a config with '" + copy_to_clipboard_text + "' first.", "OK");
                }
            }
            GUI.enabled = true;
            EditorGUILayout.EndHorizontal();
            EditorGUILayout.Space();
        }
    }
}
