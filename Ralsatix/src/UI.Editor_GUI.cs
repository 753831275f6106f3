/*
 * Draws the Unity material inspector for this shader and declares the enums and structs its
 * settings use. editor_gui builds an Editor_Context from the editor and its properties, then draws
 * a toolbar row of three foldouts: fallback shader, advanced rendering and custom properties.
 * After that row it either hands off to load_suite_editor_gui or draws the lighting panel. Every
 * panel looks up material properties with ctx.find_prop(..., can_be_null: false) and draws them
 * through shared helpers such as foldout, popup_property and range_property. Some panels also act
 * on edits: the fallback panel rewrites the VRCFallback override tag on each target material, and
 * the touch reactivity toggle triggers reevaluate_pipeline_state.
 */
using UnityEditor;
using UnityEngine;
using UnityEngine.Rendering;
using System;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// Values start at 1, so each member's int equals the count it names.
        /// </summary>
        public enum Eye_Counts {
            eye_1 = 1, eye_2 = 2, eye_3 = 3, eye_4 = 4
        }

        /// <summary>
        /// uv0 through uv7 get the values 0 to 7, and max comes after them with value 8, one past
        /// uv7.
        /// </summary>
        public enum UV_Source { uv0, uv1, uv2, uv3, uv4, uv5, uv6, uv7, max }
        
        public enum Modulator_Slot {
            simple_1, simple_2, simple_3, simple_4, aux_1, aux_2, aux_3, distance_1, rim_1, dissolve_1
        }
        public enum UV_Center { slot_1, slot_2, slot_3, slot_4, advanced_1 }
        public struct Paste_Property {
            public string endpoint;
            public UI.Default_Value value;
        }

        /// <summary>
        /// Members take implicit values in declared order, from normal = 0 up to luminosity = 25,
        /// so inserting or reordering members changes the int that each name maps to.
        /// </summary>
        public enum Blend_Mode {
            normal, add, multiply, color_burn, linear_burn, darker_color, lighten, screen, 
            color_dodge, darken, lighter_color, overlay, soft_light, hard_light, vivid_light, 
            linear_light, pin_light, hard_mix, difference, exclusion, subtract, divide, 
            hue, color, saturation, luminosity
        }

        /// <summary>
        /// Groups fixed-function depth and blend settings with render queue data: a hard min/max
        /// range, a recommended sub-range and a default queue. It also holds the RenderType tag
        /// that goes with them.
        /// </summary>
        public struct Pipeline_State {
            public bool zwrite;
            public CompareFunction ztest;
            public BlendMode blend_src, blend_dst;
            public int render_queue_min, render_queue_max;
            public int render_queue_recommended_min, render_queue_recommended_max;
            public int render_queue_default;
            public string render_type_tag;
        }

        public enum Stencil_Mode {
            simple,
            front_and_back,
        }

        /// <summary>
        /// Holds the render queue and RenderType tag together as one value.
        /// </summary>
        public struct Material_Stuff_That_Resets {
            public int render_queue;
            public string render_type_tag;
        }

        public enum Simple_Spiral_Augment_UV_Source {
            decal, distance, angle
        }

        public enum Simple_Modulator_Type {
            sin, square, saw, triangle
        }

        public enum Spiral_Texture_Mode {
            gradient = 0, texture = 1
        }

        /// <summary>
        /// none is -1, so the real shapes start at 0: circular = 0, rounded_square = 1, square = 2.
        /// </summary>
        public enum Metric_Shape {
            none = -1, circular, rounded_square, square
        }

        /// <summary>
        /// As with Metric_Shape, none is -1 and the shapes count up from 0 (circular) to 6
        /// (square).
        /// </summary>
        public enum SDF_Shape {
            none = -1, circular, segment, polygon, heart, spiral, rounded_square, square
        }
        
        /// <summary>
        /// The order sets each member's int value, and the fallback code indexes tables by that
        /// value, so inserting or reordering members breaks it.
        /// </summary>
        public enum Fallback_Shader {
            /// <summary>
            /// Hidden, with value 8, is the one member ui_other_shader treats specially: it hides
            /// the render and cull popups and the fallback textures, and it writes the tag "Hidden"
            /// instead of indexing the tag tables.
            /// </summary>
            Standard = 0, Unlit, VertexLit, Toon, Particle, Sprite, Matcap, MobileToon, Hidden
        }

        

        /// <summary>
        /// These 0-based values index FALLBACK_RENDER_TYPE_TAG_STRINGS when ui_other_shader builds
        /// the fallback tag from the property's float value.
        /// </summary>
        public enum Fallback_Render_Type {
            Opaque = 0, Transparent, Cutout, Fade
        }

        /// <summary>
        /// These 0-based values index FALLBACK_CULL_TYPE_TAG_STRINGS in the same way the render
        /// type values index theirs.
        /// </summary>
        public enum Fallback_Cull_Type {
            OneSided = 0, DoubleSided
        }

        /// <summary>
        /// Inspector entry point. The Begin/End layout calls must stay balanced, and the three
        /// toolbar foldouts share the single horizontal row opened below.
        /// </summary>
        public static void editor_gui(MaterialEditor base_editor, MaterialProperty[] properties) {

            // The variant is fixed to normal here, so ctx.variant == Shader_Variant.normal for
            // every panel this call draws. As a result, ui_hypno_rendering shows the VRCFallback
            // tag and passes false for both the screenspace and focus flags to the interpolator
            // check.
            var ctx = build_context(base_editor, properties, Shader_Variant.normal);

            EditorGUILayout.BeginVertical();
            EditorGUILayout.BeginHorizontal();
            foldout("Shader ID", Foldout_Style.toolbar, Docs.none, ctx, ui_other_shader);
            foldout("Advanced", Foldout_Style.toolbar, Docs.none, ctx, ui_hypno_rendering);
            foldout("Custom Properties", Foldout_Style.toolbar, Docs.none, ctx, ui_custom_properties);
            EditorGUILayout.EndHorizontal();

            // The lighting panel is drawn only when load_suite_editor_gui returns false; when it
            // returns true, ui_lighting is skipped.
            if (!load_suite_editor_gui(ctx)) {
                ui_lighting(ctx);
            }

            // Closes the vertical group opened at the start; an early return before this line
            // would leave the layout unbalanced.
            EditorGUILayout.EndVertical();
        }

        /// <summary>
        /// Edits the fallback shader settings and keeps the VRCFallback override tag on each target
        /// material in step with the three fallback popups.
        /// </summary>
        public static void ui_other_shader(Editor_Context ctx) {
            var fallback_shader_prop = ctx.find_prop("_Fallback_Shader", can_be_null: false);
            var fallback_render_type_prop = ctx.find_prop("_Fallback_RenderType", can_be_null: false);
            var fallback_cull_type_prop = ctx.find_prop("_Fallback_CullType", can_be_null: false);
            bool changed = false;
            // Each popup gets its own change check, and the results are OR-ed into changed, so an
            // edit to any one of them rebuilds the tag.
            EditorGUI.BeginChangeCheck();
            var shader_type = (UI.Fallback_Shader)popup_property(
                "Shader", fallback_shader_prop, FALLBACK_SHADER_VALUES, FALLBACK_SHADER_NAMES, Data_Kind.none, ctx, Docs.none
            );
            changed |= EditorGUI.EndChangeCheck();
            // When Hidden is chosen, the render mode and culling popups are not drawn, and their
            // properties keep whatever values they already had.
            if (shader_type != Fallback_Shader.Hidden) {
                EditorGUI.BeginChangeCheck();
                popup_property(
                    "Render Mode", fallback_render_type_prop, FALLBACK_RENDER_TYPE_VALUES, FALLBACK_RENDER_TYPE_NAMES, Data_Kind.none, ctx, Docs.none
                );
                changed |= EditorGUI.EndChangeCheck();
                EditorGUI.BeginChangeCheck();
                popup_property(
                    "Culling Mode", fallback_cull_type_prop, FALLBACK_CULL_TYPE_VALUES, FALLBACK_CULL_TYPE_NAMES, Data_Kind.none, ctx, Docs.none
                );
                changed |= EditorGUI.EndChangeCheck();
            }
            // The tag is rebuilt only in a frame where one of the popups changed, so opening the
            // inspector alone leaves existing tags untouched.
            if (changed) {
                // The float property value is cast to int to serve as a table index. For example,
                // shader 0, render type 1 and cull 0 build FALLBACK_SHADER_TAG_STRINGS[0] +
                // FALLBACK_RENDER_TYPE_TAG_STRINGS[1] + FALLBACK_CULL_TYPE_TAG_STRINGS[0].
                int shader_value = (int) fallback_shader_prop.floatValue;
                var tag = shader_value == (int)Fallback_Shader.Hidden ? "Hidden" : FALLBACK_SHADER_TAG_STRINGS[shader_value] + 
                    FALLBACK_RENDER_TYPE_TAG_STRINGS[(int) fallback_render_type_prop.floatValue] +
                    FALLBACK_CULL_TYPE_TAG_STRINGS[(int) fallback_cull_type_prop.floatValue];
                // The same tag goes to every material from material_targets, so a multi-material
                // selection ends up with one shared value.
                foreach (var material in material_targets(ctx)) {
                    material.SetOverrideTag("VRCFallback", tag);
                }
            }
            // The fallback textures and sliders appear only for visible fallbacks, matching the
            // popups hidden above.
            if (shader_type != Fallback_Shader.Hidden) {
                EditorGUILayout.Space();
                texture_property("Fallback Main Color", ctx.find_prop("_MainTex", can_be_null: false), ctx);
                texture_property("Fallback Emission", ctx.find_prop("_EmissionMap", can_be_null: false), ctx);
                texture_property("Fallback Normal", ctx.find_prop("_BumpMap", can_be_null: false), ctx);
                EditorGUILayout.Space();
                range_property("Fallback Glossiness", ctx.find_prop("_Glossiness", can_be_null: false), ctx);
                range_property("Fallback Metallic", ctx.find_prop("_Metallic", can_be_null: false), ctx);
            }

            EditorGUILayout.Space();
        }

        /// <summary>
        /// Draws the low-level rendering controls: culling, blending, depth, stencil, tags, the
        /// interpolator toggle and a debug readout of which interpolators are in use.
        /// </summary>
        public static void ui_hypno_rendering(Editor_Context ctx) {
            toggle_property(
                "Perceptual Color Shifting", ctx.find_prop("_Advanced_PerceptualColorShift_Enabled", can_be_null: false), ctx, Docs.PERCEPTUAL_COLOR_SHIFTING
            );
            EditorGUILayout.Space();
            foldout("Culling", Foldout_Style.normal, Docs.none, ctx, delegate {
                ctx.editor.ShaderProperty(ctx.find_prop("_Cull_Mode", can_be_null: false), "Cull Mode");
                EditorGUILayout.Space();
            }, null, null, null, null, null, "_Cull", "cull");
            foldout("Blending", Foldout_Style.normal, Docs.none, ctx, delegate {
                ctx.editor.ShaderProperty(ctx.find_prop("_Blend_Source", can_be_null: false), "Source Blend");
                ctx.editor.ShaderProperty(ctx.find_prop("_Blend_Destination", can_be_null: false), "Destination Blend");
                EditorGUILayout.Space();
            }, null, null, null, null, null, "_Blend", "blend");
            foldout("Depth Testing", Foldout_Style.normal, Docs.none, ctx, delegate {
                ctx.editor.ShaderProperty(ctx.find_prop("_Z_Test", can_be_null: false), "Depth Test Mode");
                ctx.editor.ShaderProperty(ctx.find_prop("_Z_Write", can_be_null: false), "Write Depth?");
                EditorGUILayout.Space();
            }, null, null, null, null, null, "_Z", "depth");
            foldout("Stencil", Foldout_Style.normal, Docs.none, ctx, delegate {
                // The stencil mode is read first, so switching it changes which comparison and op
                // fields are drawn in the same frame.
                var mode = (Stencil_Mode) popup_property(
                    "Mode", ctx.find_prop("_Stencil_Mode", can_be_null: false), STENCIL_MODE_VALUES, STENCIL_MODE_NAMES, Data_Kind.none, ctx, Docs.STENCIL_MODE
                );
                // Wraps ShaderProperty and, only when the user edits the value, truncates it
                // toward zero so the stencil reference and masks stay whole numbers. For example,
                // a slider value of 3.7 is stored as 3.
                void int_slider_property(MaterialProperty prop, string name) {
                    EditorGUI.BeginChangeCheck();
                    ctx.editor.ShaderProperty(prop, name);
                    if (EditorGUI.EndChangeCheck()) {
                        prop.floatValue = (int) prop.floatValue;
                    }
                }
                int_slider_property(ctx.find_prop("_Stencil_Ref", can_be_null: false), "Reference Value");
                int_slider_property(ctx.find_prop("_Stencil_ReadMask", can_be_null: false), "Read Mask");
                int_slider_property(ctx.find_prop("_Stencil_WriteMask", can_be_null: false), "Write Mask");
                EditorGUILayout.Space();
                // Simple mode draws one shared set of ops. front_and_back draws a warning that it
                // only takes effect when the material is locked, then separate backface and
                // frontface sets.
                if (mode == Stencil_Mode.simple) {
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Normal_Comparison", can_be_null: false), "Comparison Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Normal_Pass", can_be_null: false), "Stencil Pass Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Normal_Fail", can_be_null: false), "Stencil Fail Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Normal_ZFail", can_be_null: false), "Z Fail Op");
                } else if (mode == Stencil_Mode.front_and_back) {
                    begin_group();
                    GUILayout.BeginHorizontal();
                    GUILayout.FlexibleSpace();
                    EditorGUILayout.LabelField("Warning", bold_warning_label_big);
                    GUILayout.FlexibleSpace();
                    GUILayout.EndHorizontal();
                    EditorGUILayout.LabelField("Front and Back will only take effect when locked.", bold_warn_label);
                    EditorGUILayout.Space();
                    EditorGUILayout.LabelField("Due to some technical limitations with how Unity does stencils, the front and back stencil mode will only take effect when the material is locked..", wrap_label);
                    EditorGUILayout.LabelField("So please lock the material if you want the front and back stencil mode to work!", wrap_label);
                    end_group();
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Back_Comparison", can_be_null: false), "Backface Comparison Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Back_Pass", can_be_null: false), "Backface Stencil Pass Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Back_Fail", can_be_null: false), "Backface Stencil Fail Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Back_ZFail", can_be_null: false), "Backface Z Fail Op");
                    EditorGUILayout.Space();
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Front_Comparison", can_be_null: false), "Frontface Comparison Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Front_Pass", can_be_null: false), "Frontface Stencil Pass Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Front_Fail", can_be_null: false), "Frontface Stencil Fail Op");
                    ctx.editor.ShaderProperty(ctx.find_prop("_Stencil_Front_ZFail", can_be_null: false), "Frontface Z Fail Op");
                }
            }, null, null, null, null, null, "_Stencil", "stencil");
            EditorGUILayout.Space();
            
            // Edits the material's RenderType tag directly through the tag name rather than
            // through a shader property.
            string_property("RenderType Tag", "RenderType", ctx);
            // The VRCFallback tag is shown read-only here, because ui_other_shader writes it.
            // GUI.enabled must be set back to true afterwards, or every control drawn later would
            // stay disabled.
            if (ctx.variant == Shader_Variant.normal) {
                GUI.enabled = false;
                string_property("VRCFallback Tag", "VRCFallback", ctx);
                GUI.enabled = true;
            }
            EditorGUILayout.Space();
            // The pipeline state is reevaluated only in a frame where the touch reactivity toggle
            // actually changed.
            EditorGUI.BeginChangeCheck();
            toggle_property(
                "Touch Reactivity Compatibility", ctx.find_prop("_TouchReactivity_Compatibility_Enabled", can_be_null: false), ctx, Docs.TOUCH_REACTIVITY_COMPATIBILITY
            );
            if (EditorGUI.EndChangeCheck()) {
                reevaluate_pipeline_state(ctx);
            }
            EditorGUILayout.Space();
            toggle_property(
                "Disable Interpolator Optimization", ctx.find_prop("_DisableInterpolatorOptimization", can_be_null: false), ctx, Docs.DISABLE_INTERPOLATOR_OPTIMIZATION
            );
            EditorGUILayout.Space();
            foldout("Shader Internals Debug", Foldout_Style.normal, Docs.none, ctx, delegate {
                begin_group();
                // Works out which interpolators the current property values require, from the
                // property lookup and list in ctx. The two trailing flags say whether the context
                // is the screenspace or focus variant.
                var results = Baker.figure_out_used_interpolators(
                    ctx.prop_lut, ctx.props, out bool did_error,
                    ctx.variant == Shader_Variant.screenspace, ctx.variant == Shader_Variant.focus
                );
                // uses_uv is indexed 0 to 7, the same range as UV_Source.uv0 through uv7.
                yes_no_label("Uses UV0", results.uses_uv[0]);
                yes_no_label("Uses UV1", results.uses_uv[1]);
                yes_no_label("Uses UV2", results.uses_uv[2]);
                yes_no_label("Uses UV3", results.uses_uv[3]);
                yes_no_label("Uses UV4", results.uses_uv[4]);
                yes_no_label("Uses UV5", results.uses_uv[5]);
                yes_no_label("Uses UV6", results.uses_uv[6]);
                yes_no_label("Uses UV7", results.uses_uv[7]);
                yes_no_label("Uses world pos", results.uses_world_pos);
                yes_no_label("Uses world normal", results.uses_world_normal);
                yes_no_label("Uses lighting interpolators", results.uses_lighting_interpolators);
                end_group();
            }, null, null, null, null, null, null, null);
            EditorGUILayout.Space();
        }

        /// <summary>
        /// Draws each entry of ctx.custom_properties in list order under its own display name; an
        /// empty list draws nothing.
        /// </summary>
        public static void ui_custom_properties(Editor_Context ctx) {
            foreach (var custom_prop in ctx.custom_properties) {
                ctx.editor.ShaderProperty(custom_prop, custom_prop.displayName);
            }
        }

        /// <summary>
        /// Draws the lighting panel through the local surface_props, which builds every property
        /// name by adding a fixed suffix to the prefix it is given. For example, the prefix
        /// "_Lighting" gives "_Lighting_Metallic".
        /// </summary>
        public static void ui_lighting(Editor_Context ctx) {
            void surface_props(string prefix) {
                begin_group();
                EditorGUILayout.LabelField("Surface Properties", bold_label);
                range_property("Metallic", ctx.find_prop(prefix + "_Metallic", can_be_null: false), ctx, Docs.METALLIC);
                range_property("Roughness", ctx.find_prop(prefix + "_Roughness", can_be_null: false), ctx, Docs.ROUGHNESS);
                EditorGUILayout.Space();
                range_property("Reflectance", ctx.find_prop(prefix + "_Reflectance", can_be_null: false), ctx, Docs.REFLECTANCE);
                EditorGUILayout.Space();
                toggle_property("GSAA", ctx.find_prop(prefix + "_GSAA_Enabled", can_be_null: false), ctx, Docs.GSAA);
                EditorGUILayout.Space();
                float_property("Emissive", ctx.find_prop(prefix + "_Emissive_Amount", can_be_null: false), ctx, Docs.EMISSIVE);
                end_group();
                begin_group();
                EditorGUILayout.LabelField("Lighting Contribution", bold_label);
                float_property("Diffuse Amount", ctx.find_prop(prefix + "_Diffuse_Amount", can_be_null: false), ctx, Docs.DIFFUSE_AMOUNT);
                float_property("Specular Amount", ctx.find_prop(prefix + "_Specular_Amount", can_be_null: false), ctx, Docs.SPECULAR_AMOUNT);
                float_property("Indirect Diffuse Amount", ctx.find_prop(prefix + "_Indirect_Diffuse_Amount", can_be_null: false), ctx, Docs.INDIRECT_DIFFUSE_AMOUNT);
                float_property("Indirect Specular Amount", ctx.find_prop(prefix + "_Indirect_Specular_Amount", can_be_null: false), ctx, Docs.INDIRECT_SPECULAR_AMOUNT);
                end_group();
                foldout("Maps", Foldout_Style.normal, Docs.LIGHTING_MAPS, ctx, delegate {
                    var normal_tex = ctx.find_prop(prefix + "_Map_Normal_1_Texture", can_be_null: false);
                    texture_property("Normal Map", normal_tex, ctx, Docs.NORMAL_MAP, () => {
                        // The UV source property name comes from the texture property's name. For
                        // example, "_Lighting_Map_Normal_1_Texture" looks up
                        // "_Lighting_Map_Normal_1_Texture_UVSource".
                        uv_source_selection(ctx.find_prop(normal_tex.name + "_UVSource", can_be_null: false), ctx);
                        texture_sampler_props(normal_tex.name, ctx);
                        range_property("Intensity", ctx.find_prop(prefix + "_Map_Normal_1_Intensity", can_be_null: false), ctx, Docs.NORMAL_INTENSITY);
                    });

                    {
                        // Each map sits in its own brace block, so each lambda captures its own
                        // tex_prop and the name can be reused for the roughness map below.
                        var tex_prop = ctx.find_prop(prefix + "_Map_Metallic_1_Texture", can_be_null: false);
                        texture_property("Metallic Map", tex_prop, ctx, Docs.METALLIC_MAP, () => {
                            uv_source_selection(ctx.find_prop(tex_prop.name + "_UVSource", can_be_null: false), ctx);
                            texture_sampler_props(tex_prop.name, ctx);
                        });
                    }

                    {
                        var tex_prop = ctx.find_prop(prefix + "_Map_Roughness_1_Texture", can_be_null: false);
                        texture_property("Roughness Map", tex_prop, ctx, Docs.ROUGHNESS_MAP, () => {
                            uv_source_selection(ctx.find_prop(tex_prop.name + "_UVSource", can_be_null: false), ctx);
                            texture_sampler_props(tex_prop.name, ctx);
                        });
                    }

                    EditorGUILayout.Space();
                }, null, null, null, null, null, prefix + "_Map", "lighting maps");
                // Unlike the plain foldouts above, this one and the two that follow pass a prefix
                // + "_Enabled" property where those pass null.
                foldout("Clearcoat", Foldout_Style.normal, Docs.CLEARCOAT, ctx, delegate {
                    range_property("Roughness", ctx.find_prop(prefix + "_ClearCoat_Roughness", can_be_null: false), ctx, Docs.CLEARCOAT_ROUGHNESS);
                    range_property("Amount", ctx.find_prop(prefix + "_ClearCoat_Amount", can_be_null: false), ctx, Docs.CLEARCOAT_AMOUNT);
                    EditorGUILayout.Space();
                }, null, null, null, null, ctx.find_prop(prefix + "_ClearCoat_Enabled", can_be_null: false), prefix + "_ClearCoat", "lighting clearcoat");
                foldout("Override Specular Roughness", Foldout_Style.normal, Docs.OVERRIDE_SPECULAR_ROUGHNESS, ctx, delegate {
                    range_property("Specular Roughness", ctx.find_prop(prefix + "_Specular_OverrideRoughness_Value", can_be_null: false), ctx, Docs.OVERRIDE_SPECULAR_ROUGHNESS_VALUE);
                    EditorGUILayout.Space();
                }, null, null, null, null, ctx.find_prop(prefix + "_Specular_OverrideRoughness_Enabled", can_be_null: false), prefix + "_Specular_OverrideRoughness", "lighting specular override roughness");
                foldout("Override Directional Light", Foldout_Style.normal, Docs.OVERRIDE_DIR_LIGHT, ctx, delegate {
                    toggle_property("Use as Fallback", ctx.find_prop(prefix + "_OverrideDirectionalLight_UseAsFallback", can_be_null: false), ctx, Docs.OVERRIDE_DIR_LIGHT_FALLBACK);
                    color_property("Color", ctx.find_prop(prefix + "_OverrideDirectionalLight_Color", can_be_null: false), ctx, Docs.OVERRIDE_DIR_LIGHT_COLOR);
                    vector3_property("Direction", ctx.find_prop(prefix + "_OverrideDirectionalLight_Direction", can_be_null: false), ctx, Docs.OVERRIDE_DIR_LIGHT_DIR);
                }, null, null, null, null, ctx.find_prop(prefix + "_OverrideDirectionalLight_Enabled", can_be_null: false), prefix + "_OverrideDirectionalLight", "override directional light");
                EditorGUILayout.Space();
                EditorGUILayout.Space();
            }
            // surface_props is only ever called with "_Lighting", so every lighting property this
            // panel reads starts with that prefix.
            surface_props("_Lighting");
        }
        
        
    }
}
