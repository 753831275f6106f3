/*
 * Draws the custom material inspector for the shader variants, and is called on each inspector
 * repaint with the editor, its material properties and the variant. A call first subscribes the
 * undo handler once, checks the license for the variant and builds a context through get_context.
 * The later sections read and change that context's can_edit, is_baked and mode. It then draws the
 * headers, the lock and unlock buttons, fixes for rendering states that differ from the
 * recommended pipeline state, a variant switcher and the foldouts for each feature group. One
 * change check spans nearly the whole layout, so an edit anywhere marks every target material
 * dirty at the end. State shared across calls includes the undo flag, foldout_states and a cached
 * context that the lock, unlock and shader switch paths drop through invalidate_context_cache.
 */
using System.Linq;

using UnityEditor;
using UnityEngine;
using UnityEngine.Rendering;


namespace Ralsatix {
    public static partial class UI {
        // Its own flag: register_undo flips registered_undo on every editor update.
        static bool registered_on_undo = false;

        public static void shader_editor (MaterialEditor base_editor, MaterialProperty[] base_props, Shader_Variant base_variant) {
            // Static fields keep their values across repaints, so on_undo is added to
            // undoRedoPerformed only on the first call; adding it on every repaint would stack
            // duplicate handlers that all fire on each undo.
            if (!registered_on_undo) {
                registered_on_undo = true;

                Undo.undoRedoPerformed += on_undo;
            }

            // Sets up the styles before the labels below use bold_label, header_label and the
            // warning styles.
            init_styles();

            // A negative indentLevel shifts every field drawn after this point, and it is set
            // again on each call.
            if (IS_UNITY_2022) {
                // fix some stupid unity 2022.3 bug where the left margins are too far to the left...
                EditorGUI.indentLevel = -1;
            }

            // Each variant has its own license check, and a failed check returns before anything
            // below is drawn. A variant that matches none of the three branches goes on without a
            // check.
            if (base_variant == Shader_Variant.hypno) {
                if (!Base_License.can_use_ui()) {
                    // ... must need a new license...
                    return;
                }
            } else if (base_variant == Shader_Variant.focus) {
                if (!Focus_DLC_License.can_use_ui()) {
                    return;
                }
            } else if (base_variant == Shader_Variant.screenspace) {
                if (!Screenspace_DLC_License.can_use_ui()) {
                    return;
                }
            }

            // ctx carries the editor, the resolved properties and the flags that the rest of this
            // method reads and changes in place, such as can_edit, is_baked, mode and
            // is_multi_editing.
            Editor_Context ctx = get_context(base_editor, base_props, base_variant);

            // This outer change check is closed only at the very end, after RenderQueueField.
            // Edits from every foldout, warning fix and button in between therefore reach the
            // SetDirty loop. The early return below closes it first.
            EditorGUI.BeginChangeCheck();

            // A true result ends this repaint early. The outer change check is ended first so the
            // Begin/End pair stays balanced, and its result is ignored, so nothing is marked dirty
            // on this path.
            if (handle_preset_material(ctx)) {
                EditorGUI.EndChangeCheck();
                return;
            }

            // title
            EditorGUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            EditorGUILayout.LabelField("ObdaRel's", bold_label);
            GUILayout.FlexibleSpace();
            EditorGUILayout.EndHorizontal();

            EditorGUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            // A variant outside these three draws no header text, but the centred row is still
            // opened and closed.
            if (ctx.variant == Shader_Variant.hypno) {
                EditorGUILayout.LabelField("Hypno Shader", header_label);
            } else if (ctx.variant == Shader_Variant.focus) {
                EditorGUILayout.LabelField("Hypno Focus Shader", header_label);
            } else if (ctx.variant == Shader_Variant.screenspace) {
                EditorGUILayout.LabelField("Hypno Screenspace Shader", header_label);
            }
            GUILayout.FlexibleSpace();
            EditorGUILayout.EndHorizontal();

            if (ctx.variant == Shader_Variant.focus) {
                Focus_DLC.show_version_mismatch_warnings_if_needed();
            } else if (ctx.variant == Shader_Variant.screenspace) {
                Screenspace_DLC.show_version_mismatch_warnings_if_needed();
            }

            // variant_str stays empty for hypno, so the label shows only the base version; a DLC
            // variant appends its own version, giving text of the form "v<base> | Focus DLC
            // v<dlc>".
            EditorGUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            var variant_str = "";
            if (ctx.variant == Shader_Variant.focus) {
                variant_str = " | Focus DLC v" + Focus_DLC.get_dlc_version_string();
            } else if (ctx.variant == Shader_Variant.screenspace) {
                variant_str = " | Screenspace DLC v" + Screenspace_DLC.get_dlc_version_string();
            }
            EditorGUILayout.LabelField($"v{Version.VERSION_STR}{variant_str}", bold_label);
            GUILayout.FlexibleSpace();
            EditorGUILayout.EndHorizontal();

            EditorGUILayout.Space();
            EditorGUILayout.Space();

            // The warning only concerns a single material; while several are edited at once,
            // single_material is not consulted.
            if (!ctx.is_multi_editing && Dynamic_Linking.is_material_variant(ctx.single_material)) {
                // /shrug
                // unity 6 autoupgrades hypno 2 -> hypno 3 when b2b is imported
                // we might as well mark it
                EditorGUILayout.Space();
                begin_group();
                GUILayout.BeginHorizontal();
                GUILayout.FlexibleSpace();
                EditorGUILayout.LabelField("Warning", bold_warning_label_big);
                GUILayout.FlexibleSpace();
                GUILayout.EndHorizontal();
                EditorGUILayout.LabelField("The hypno shader does not support material variants.", bold_warn_label);
                EditorGUILayout.Space();
                EditorGUILayout.LabelField("Before locking, the variant will be flattened to a normal material.", wrap_label);
                EditorGUILayout.LabelField("Editing a material variant may cause unexpected behaviour.", wrap_label);
                EditorGUILayout.Space();
                EditorGUILayout.LabelField("It's HEAVILY recommended to flatten this variant into a normal material.", warn_label);

                // The flatten button follows can_edit, so it is greyed out while the material is
                // locked. GUI.enabled is reset right after so that later controls are not disabled
                // by it.
                GUI.enabled = ctx.can_edit;
                if (indented_button("Auto Fix (Flatten)")) {
                    Baker.convert_variant_to_normal_material(ctx.single_material);
                }
                GUI.enabled = true;

                end_group();
            }

            // first use instructions
            begin_group();
            EditorGUILayout.LabelField("To add the spirals to your avatar, we recommend <b>looking through the manual</b> for guides and tutorial videos:", rich_wrap_label);
            end_group();

            EditorGUILayout.BeginHorizontal();
            if (indented_button("Manual")) {
                Manual_Window.open();
            }
            // Clearing the shared foldout_states makes each foldout that keeps its open state
            // there fall back to its default on the next repaint.
            if (GUILayout.Button("Collapse Foldouts", new GUILayoutOption[] { GUILayout.MaxWidth(120) })) {
                foldout_states.Clear();
            }
            EditorGUILayout.EndHorizontal();

            if (ctx.is_multi_editing) {
                // With several materials selected, only locking is offered, and it applies to
                // every target at once. The flags change directly so the rest of this repaint
                // already draws as locked, and the cache is dropped so the next get_context
                // rebuilds.
                if (indented_button(get_line_rect(18), $"Lock {ctx.editor.targets.Length} materials", Docs.LOCKING)) {
                    Baker.lock_material_list(ctx.editor.targets.Cast<Material>().ToList());
                    ctx.can_edit = false;
                    ctx.is_baked = true;

                    invalidate_context_cache();
                }
            } else {
                if (ctx.is_baked) {
                    // Unlocking needs the original shader that can_unlock_shader returns. When that
                    // fails, such as for SPS patched materials, only an info box is shown.
                    if (Baker.can_unlock_shader(ctx.single_material, out var original_shader)) {
                        EditorGUILayout.HelpBox("The material must be unlocked to be edited.\n\nPlease don't switch the shader type on locked shaders. Unlock first!", MessageType.Warning);
                        if (indented_button(get_line_rect(18), "Unlock", Docs.LOCKING)) {
                            // Scans every material asset in the project and counts those that use
                            // the same shader as this locked material. try_unlock_shader gets that
                            // count along with the original shader; for example, three materials
                            // sharing this shader give a count of 3.
                            var material_guids = AssetDatabase.FindAssets("t:Material");
                            int num_materials_using_shader = 0;
                            foreach (var material_guid in material_guids) {
                                var asset_path = AssetDatabase.GUIDToAssetPath(material_guid);
                                var asset = (Material)AssetDatabase.LoadAssetAtPath(asset_path, typeof(Material));
                                if (asset.shader == ctx.single_material.shader) {
                                    num_materials_using_shader++;
                                }
                            }

                            Baker.try_unlock_shader(ctx.single_material, original_shader, num_materials_using_shader);

                            // Flags are flipped at once so the controls below become editable in
                            // this same repaint.
                            ctx.is_baked = false;
                            ctx.can_edit = true;
                            invalidate_context_cache();
                        }
                    } else {
                        EditorGUILayout.HelpBox("The material is locked, but cannot be unlocked. SPS patched materials that have been locked cannot be unlocked.", MessageType.Info);
                    }
                } else {
                    if (indented_button(get_line_rect(18), "Optimize & Lock", Docs.LOCKING)) {
                        // bake_shader is handed the raw base_props array rather than properties
                        // looked up through ctx.
                        Baker.bake_shader(ctx.single_material, base_props);
                        ctx.is_baked = true;
                        ctx.can_edit = false;

                        invalidate_context_cache();
                    }
                }
            }

            // warn about suboptimal rendering states
            if (!ctx.is_multi_editing) {
                // The four render states and the render queue are each compared with the
                // recommendation. A mismatch shows a warning through handle_warning, and when that
                // returns true the recommended value is written back.
                var pipeline_state = evaluate_recommended_pipeline_state(ctx);

                var prop_z_write = ctx.find_prop("_Z_Write", false);
                var prop_z_test = ctx.find_prop("_Z_Test", false);
                var prop_blend_src = ctx.find_prop("_Blend_Source", false);
                var prop_blend_dst = ctx.find_prop("_Blend_Destination", false);

                // ZWrite is compared as a bool through float_prop_to_bool, and the fix writes 1
                // for true or 0 for false.
                if (float_prop_to_bool(prop_z_write) != pipeline_state.zwrite) {
                    if (handle_warning($"The current rendering settings recommend having ZWrite set to '{pipeline_state.zwrite}', but it's set to '{float_prop_to_bool(prop_z_write)}'.\nSome things may look wrong")) {
                        prop_z_write.floatValue = pipeline_state.zwrite ? 1 : 0;
                    }
                }

                // ZTest and the blend factors are stored as floats holding enum values. They are
                // compared with the int of CompareFunction or BlendMode, and cast back to the enum
                // only to build the message text.
                if (prop_z_test.floatValue != (int)pipeline_state.ztest) {
                    if (handle_warning($"The current rendering settings recommend having ZTest set to '{pipeline_state.ztest}', but it's set to '{(CompareFunction)(int)prop_z_test.floatValue}'.\nSome things may look wrong")) {
                        prop_z_test.floatValue = (int)pipeline_state.ztest;
                    }
                }

                if (prop_blend_src.floatValue != (int)pipeline_state.blend_src) {
                    if (handle_warning($"The current rendering settings recommend having Blend Source set to '{pipeline_state.blend_src}', but it's set to '{(BlendMode)(int)prop_blend_src.floatValue}'.\nSome things may look wrong")) {
                        prop_blend_src.floatValue = (int)pipeline_state.blend_src;
                    }
                }

                if (prop_blend_dst.floatValue != (int)pipeline_state.blend_dst) {
                    if (handle_warning($"The current rendering settings recommend having Blend Destination set to '{pipeline_state.blend_dst}', but it's set to '{(BlendMode)(int)prop_blend_dst.floatValue}'.\nSome things may look wrong")) {
                        prop_blend_dst.floatValue = (int)pipeline_state.blend_dst;
                    }
                }

                var queue = ctx.single_material.renderQueue;
                // The queue must lie in an inclusive range, and the fix writes
                // render_queue_default rather than clamping. For example, with min 2000, max 2450
                // and a queue of 3000, the warning shows and the fix sets the default; a queue of
                // exactly 2450 passes.
                if (pipeline_state.render_queue_min > queue || queue > pipeline_state.render_queue_max) {
                    if (handle_warning($"The current rendering settings recommend having the render qeue be between {pipeline_state.render_queue_min} and {pipeline_state.render_queue_max}, but it's set to {queue}.\nSome things may look wrong")) {
                        ctx.single_material.renderQueue = pipeline_state.render_queue_default;
                    }
                }
            }

            // Shader Switch
            EditorGUILayout.Space();
            // The variant popup is disabled while the material can't be edited, so a locked
            // material can't be switched to another shader from here.
            GUI.enabled = ctx.can_edit;
            {
                var r = docs_button_rect(get_line_rect(18), Docs.VARIANT);

                // The popup edits a copy of the current variant.
                var chosen_variant = (int)ctx.variant;
                if (popup_base(r, "Variant", ref chosen_variant, SHADER_VARIANT_VALUES, SHADER_VARIANT_NAMES)) {
                    // target_shader stays null when the needed DLC is missing, so only the dialog
                    // appears and no material changes its shader.
                    string target_shader = null;
                    if (chosen_variant == (int)Shader_Variant.hypno) {
                        target_shader = ".ObdaRel/Hypno Shader 3";
                    } else if (chosen_variant == (int)Shader_Variant.focus) {
                        if (Focus_DLC.has_dlc()) {
                            target_shader = ".ObdaRel/Hypno Focus Shader 3";
                        } else {
                            if (EditorUtility.DisplayDialog("ObdaRel Hypno", "Looks like the focus shader DLC has not been imported into the project.\nYou can find more information about it on focus.spiral-dlc.example", "View DLC Website", "OK")) {
                                EditorUtility.OpenWithDefaultApp("https://focus.spiral-dlc.example");
                            }
                        }
                    } else if (chosen_variant == (int)Shader_Variant.screenspace) {
                        if (Screenspace_DLC.has_dlc()) {
                            target_shader = ".ObdaRel/Hypno Screenspace Shader 3";
                        } else {
                            if (EditorUtility.DisplayDialog("ObdaRel Hypno", "Looks like the screenspace shader DLC has not been imported into the project.\nYou can find more information about it on screenspace.spiral-dlc.example", "View DLC Website", "OK")) {
                                EditorUtility.OpenWithDefaultApp("https://screenspace.spiral-dlc.example");
                            }
                        }
                    }

                    if (target_shader != null) {
                        // Shader.Find looks the shader up by name. A null result means it was not
                        // found, and only an error dialog is shown.
                        var next_shader = Shader.Find(target_shader);
                        if (next_shader != null) {
                            // Every selected material is switched, not only the first one.
                            foreach (var material in material_targets(ctx)) {
                                // these seem to get overidden by the shader switch. i guess it uses MaterialProperty[] at
                                // some point and calls SetFloat/SetTexture
                                var pre_state_that_gets_reset = backup_material_state_that_would_be_reset(material);
                                material.shader = next_shader;
                                restore_material_state_that_reset(material, pre_state_that_gets_reset);
                            }

                            // Properties are fetched again from all targets rather than from ctx,
                            // because ctx's properties were gathered before the shader switch.
                            if (chosen_variant == (int)Shader_Variant.screenspace) {
                                // show the cool stuff right away
                                var props = MaterialEditor.GetMaterialProperties(ctx.editor.targets);
                                find_prop("_Screenspace_HideHypno_ANIMATED", props, false).floatValue = 1;
                                find_prop("_Screenspace_RangeHelper_Show_ANIMATED", props, false).floatValue = 1;
                            }

                            // ctx still describes the old shader, so the cache is dropped and the
                            // next repaint rebuilds it.
                            invalidate_context_cache();
                        } else {
                            EditorUtility.DisplayDialog("ObdaRel Hypno", $"Could not find the corresponding shader! (we're looking for '{target_shader}')\n\nThis might be a bug, please let us know on the Discord: chat.spiral-dlc.example", "OK");
                        }
                    }
                }
            }
            GUI.enabled = true;

            // rendering mode
            {
                var rendering_mode = ctx.find_prop("_RenderingMode", false);
                // ctx is passed into popup_property, so mode is first set from the stored value
                // and then replaced by the value the popup returns.
                ctx.mode = (Rendering_Mode)rendering_mode.floatValue;

                // This inner check tracks only the popup. Unity folds a change inside it into the
                // enclosing check, so the edit still marks the targets dirty at the end.
                EditorGUI.BeginChangeCheck();
                ctx.mode = (Rendering_Mode)popup_property("Rendering Mode", rendering_mode, RENDERING_MODE_VALUES, RENDERING_MODE_NAMES, context: ctx, for_docs: Docs.DOCS_RENDERING_MODE);
                if (EditorGUI.EndChangeCheck()) {
                    reevaluate_pipeline_state(ctx);
                }

                if (ctx.mode == Rendering_Mode.transparent && ctx.variant == Shader_Variant.screenspace) {
                    EditorGUILayout.HelpBox("Transparent rendering with screenspace WILL make nameplates and personal mirrors appear on top of the screenspace.\nPlease use the 'Dithered Transparency' rendering mode to avoid this.", MessageType.Warning);
                    EditorGUILayout.Space();
                }

                if (ctx.variant == Shader_Variant.focus) {
                    // Front drawing is offered for the opaque, dithered and cutout modes.
                    // Transparent gets a warning instead, and any other mode shows neither.
                    if (ctx.mode == Rendering_Mode.opaque || ctx.mode == Rendering_Mode.dithered_transparency || ctx.mode == Rendering_Mode.cutout) {
                        EditorGUI.BeginChangeCheck();
                        toggle_property("Draw in front of everything", ctx.find_prop("_FocusAlwaysInFront", false), ctx, Docs.FOCUS_DRAW_IN_FRONT_OF_EVERYTHING);
                        if (EditorGUI.EndChangeCheck()) {
                            reevaluate_pipeline_state(ctx);
                        }
                    } else if (ctx.mode == Rendering_Mode.transparent) {
                        EditorGUILayout.HelpBox("Transparent rendering with focus WILL make nameplates and personal mirrors appear on top of the focus .\nPlease use the 'Dithered Transparency' rendering mode to avoid this.", MessageType.Warning);
                    }
                }

                if (ctx.mode == Rendering_Mode.cutout) {
                    range_property("Cutout Alpha Threshold", ctx.find_prop("_Cutoff", false), ctx, Docs.CUTOFF);
                }

                if (ctx.mode == Rendering_Mode.dithered_transparency) {
                    toggle_property("High Resolution Dither", ctx.find_prop("_Dither_HighResolution", false), ctx, Docs.DITHER_HIGH_RES);
                }

                // main shader content
                if (ctx.variant == Shader_Variant.hypno) {
                    // While advanced UV center mode is on, only its toggle is drawn here, which
                    // lets the user turn it off; the no-spiral warning and Quick Setup appear only
                    // when it is off.
                    if (float_prop_to_bool(ctx.prop_uv_center_advanced_mode)) {
                        EditorGUILayout.Space();
                        toggle_property("UV Center Advanced Mode", ctx.prop_uv_center_advanced_mode, ctx, Docs.UV_CENTER_ADVANCED_MODE);
                        EditorGUILayout.Space();
                    } else {
                        EditorGUILayout.Space();

                        // All nine slots, three each of log, simple and polar, must be off for the
                        // warning to show; a single enabled slot hides it.
                        if (!float_prop_to_bool(ctx.find_prop("_Log_3_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Log_2_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Log_1_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Simple_3_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Simple_2_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Simple_1_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Polar_3_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Polar_2_Enabled", false))
                            && !float_prop_to_bool(ctx.find_prop("_Polar_1_Enabled", false)) ) {
                            begin_group(TEX_COLOR_WARN);
                            EditorGUILayout.LabelField("<b>There are no spirals active on this material.</b>", rich_wrap_label);
                            EditorGUILayout.BeginHorizontal();
                            EditorGUILayout.LabelField("Click here to add a simple one.", rich_wrap_label);
                            // The add button follows can_edit, like the other editing controls.
                            GUI.enabled = ctx.can_edit;
                            if (GUILayout.Button("Add Simple Spiral")) {
                                // Fills the first simple slot: enabled, a texture found by asset
                                // GUID, log distance on and size 2. If the GUID lookup finds no
                                // texture, the slot's texture ends up null.
                                ctx.find_prop("_Simple_1_Enabled", false).floatValue = 1;
                                ctx.find_prop("_Simple_1_Texture", false).textureValue = (Texture2D)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath("0f14490bb3f42ac439f84d5693928ec1"), typeof(Texture2D));
                                ctx.find_prop("_Simple_1_LogDistance_Enabled", false).floatValue = 1;
                                ctx.find_prop("_Simple_1_Size", false).floatValue = 2;
                            }
                            GUI.enabled = true;
                            GUILayout.FlexibleSpace();
                            EditorGUILayout.EndHorizontal();
                            EditorGUILayout.Space();
                            EditorGUILayout.LabelField("You can add and customize your own spirals in the <b>'Spirals'</b> tab.", rich_wrap_label);
                            end_group();
                        }

                        foldout("Quick Setup", Foldout_Style.big, Docs.QUICK_SETUP, ctx, quick_setup_ui);

                        EditorGUILayout.Space();
                    }
                }

                if (ctx.variant == Shader_Variant.focus) {
                    EditorGUILayout.HelpBox("Focus materials should be placed on the 'Focus Mesh' found in the folder of the DLC to work properly.", MessageType.Info);
                    EditorGUILayout.Space();

                    // The Focus and Screenspace groups are drawn above the shared groups, each
                    // only for its own variant.
                    foldout("Focus", Foldout_Style.big, Docs.FOCUS, ctx, ui_focus, null, null, null, null, null, "_Focus", "focus");
                } else if (ctx.variant == Shader_Variant.screenspace) {
                    EditorGUILayout.HelpBox("Screenspace materials should be placed on the default Unity cube or quad to work properly.", MessageType.Info);
                    EditorGUILayout.Space();

                    foldout("Screenspace", Foldout_Style.big, Docs.SCREENSPACE, ctx, ui_screenspace, null, null, null, null, null, "_Screenspace", "screenspace");
                }

                // Spirals, decals, vignettes, overlays, special effects and rendering are drawn
                // for every variant, while lighting and fallback are drawn for hypno only.
                foldout("Spirals", Foldout_Style.big, Docs.SPIRALS, ctx, ui_spirals, emoji_spiral);

                foldout("Decal Textures", Foldout_Style.big, Docs.DECAL_TEXTURES, ctx, ui_decals, emoji_pencil, null, null, null, null, "_Decal", "decals");

                foldout("Vignettes", Foldout_Style.big, Docs.VIGNETTES, ctx, ui_vignettes, emoji_moon, null, null, null, null, "_Vignette", "vignettes");

                foldout("Overlay Textures", Foldout_Style.big, Docs.OVERLAY_TEXTURES, ctx, ui_overlays, emoji_pencil, null, null, null, null, "_Overlay", "overlays");

                if (ctx.variant == Shader_Variant.hypno) {
                    var prefix = "_Lighting";
                    // Lighting passes its own _Lighting_Enabled property into foldout, where the
                    // other groups pass null in that position.
                    foldout("Lighting", Foldout_Style.big, Docs.LIGHTING, ctx, ui_lighting, null, null, null, null, ctx.find_prop($"{prefix}_Enabled", false), prefix, "lighting");
                }

                foldout("Special Effects", Foldout_Style.big, Docs.SPECIAL_FX, ctx, ui_special_fx, null, null, null, null, null, "_SpecialFX", "special fx");

                if (ctx.variant == Shader_Variant.hypno) {
                    foldout("Fallback", Foldout_Style.big, Docs.FALLBACK, ctx, ui_other_shader);
                }

                foldout("Rendering & Advanced", Foldout_Style.big, Docs.RENDERING, ctx, ui_hypno_rendering);

                // A null custom_properties hides this group entirely.
                if (ctx.custom_properties != null) {
                    EditorGUILayout.Space();

                    foldout("Custom Properties", Foldout_Style.big, Docs.none, ctx, ui_custom_properties);
                }
            }

            EditorGUILayout.Space();
            // RenderQueueField sits inside the outer change check, so a queue edit made there also
            // dirties the targets.
            ctx.editor.RenderQueueField();

            // Closes the check opened after get_context. SetDirty on each target makes sure edits
            // made by any control above get saved with the assets.
            if (EditorGUI.EndChangeCheck()) {
                foreach (var target in ctx.editor.targets) {
                    EditorUtility.SetDirty(target);
                }
            }

            EditorGUILayout.Space(16);
            link_icons();
        }

        /// <summary>
        /// Returns true for the transparent, dithered transparency and cutout modes, and false for
        /// opaque or any other mode. It reads ctx.mode, which shader_editor sets from the rendering
        /// mode popup during the same repaint.
        /// </summary>
        public static bool is_any_transparent_rendering_mode(Editor_Context ctx) {
            return ctx.mode == Rendering_Mode.transparent
                || ctx.mode == Rendering_Mode.dithered_transparency
                || ctx.mode == Rendering_Mode.cutout;
        }
    }
}
