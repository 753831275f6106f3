/*
 * Draws the material inspector panels for three spiral layers (simple, logarithmic and polar) and
 * the sections they share: shape, distortion, shadowing, limiting, hue-shift texture, and a
 * gradient slot with an editor button. Each panel is a foldout whose body delegate lays out
 * controls for shader properties. Every property is looked up through ctx.find_prop by adding a
 * fixed suffix to the caller's prefix, so one method can draw any number of layers that differ
 * only by prefix. The spiral panels call the shared helpers in a fixed order. Some helpers add
 * their own section name to the prefix, while others expect the caller to have added it already. A
 * separate pair of methods saves and writes back a material's render queue and RenderType tag.
 */
using UnityEditor;
using UnityEngine;
using System.IO;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// Builds the simple-spiral layer panel. With prefix "S1", the tint is read from
        /// "S1_Color", the layer's enable toggle from "S1_Enabled", and the split section's enable
        /// from "S1_Split_Enabled". The suffixes here have to match the shader's property names.
        /// Only some of them are shared with log_spiral and polar_spiral, so a renamed shader
        /// property must be renamed in each panel that reads it.
        /// </summary>
        public static void simple_spiral(string prefix, string name, Editor_Context ctx) {
            foldout(name, Foldout_Style.normal, Docs.SIMPLE_SPIRAL, ctx, delegate {
                // The main parameters sit in one group that opens here and closes after the
                // braces. Keep begin_group and end_group paired when adding controls.
                begin_group();
                {
                    EditorGUILayout.LabelField("Main Parameters", UI.bold_label);
                    gradient_texture_slot(prefix, "Color Gradient", ctx, Docs.SIMPLE_GRADIENT);
                    color_property(         "Tint"         , ctx.find_prop(prefix + "_Color",                   false), ctx, Docs.SPIRAL_COLOR);
                    range_property(      "Opacity"      , ctx.find_prop(prefix + "_Opacity",                 false), ctx, Docs.SPIRAL_OPACITY);
                    EditorGUILayout.Space();
                    float_property(        "Speed"        , ctx.find_prop(prefix + "_Speed",                   false), ctx, Docs.SPIRAL_SPEED);
                    float_property(         "Size"         , ctx.find_prop(prefix + "_Size",                   false), ctx, Docs.SPIRAL_SIZE);
                    // Sidewards Gradient is kept in a local because its value decides below
                    // whether Spin is drawn.
                    var sidewards_gradient = ctx.find_prop(prefix + "_SidewardsGradient", false);
                    toggle_property("Sidewards Gradient"   , sidewards_gradient, ctx, Docs.SIDEWARDS_GRADIENT);
                    toggle_property("Don't Repeat"   , ctx.find_prop(prefix + "_DontRepeat", false), ctx, Docs.DONT_REPEAT);
                    // Spin is shown only while Sidewards Gradient reads false through
                    // float_prop_to_bool. When the field is hidden, this code writes nothing to
                    // the stored Spin value.
                    if (!float_prop_to_bool(sidewards_gradient)) {
                        float_property("Spin"          , ctx.find_prop(prefix + "_Spin",                  false), ctx, Docs.SPIN);
                    }
                }
                end_group();
                // The UV center picker is offered only for the normal shader variant.
                // is_uv_center_variant holds that rule for all three spiral panels.
                if (UI.is_uv_center_variant(ctx.variant)) {
                    uv_center_selection(ctx.find_prop(prefix + "_UVCenter"      , false), ctx);
                }
                // sdf_shape and distortion_settings take the bare layer prefix and add their own
                // suffixes, giving names such as "S1_Shape_Rotation" and "S1_Distortion_Texture".
                sdf_shape(prefix, ctx);
                distortion_settings(prefix, ctx);
                // Split, Pulsing and Color Shift each pass, after the body delegate and an icon, a
                // key string, an enable property such as prefix + "_Split_Enabled", and a section
                // prefix such as prefix + "_Split".
                foldout("Split", Foldout_Style.normal, Docs.SPLIT, ctx, delegate {
                    range_property("Crossover"     , ctx.find_prop(prefix + "_Split_Crossover" , false), ctx, Docs.SPLIT_CROSSOVER);
                    float_property( "Repetition"    , ctx.find_prop(prefix + "_Split_Repetitions"   , false), ctx, Docs.SPLIT_SIZE);
                    EditorGUILayout.Space();
                }, UI.emoji_radiobutton, null, null, prefix + " split",
                    ctx.find_prop(prefix + "_Split_Enabled", false), prefix + "_Split", "simple split");
                foldout("Pulsing", Foldout_Style.normal, Docs.PULSING, ctx, delegate {
                    float_property("Speed"         , ctx.find_prop(prefix + "_Pulsing_Speed"        , false), ctx, Docs.PULSING_SPEED);
                    float_property("Frequency"     , ctx.find_prop(prefix + "_Pulsing_Frequency"    , false), ctx, Docs.PULSING_FREQUENCY);
                    float_property("Intensity"     , ctx.find_prop(prefix + "_Pulsing_Intensity"    , false), ctx, Docs.PULSING_INTENSITY);
                    EditorGUILayout.Space();
                }, UI.emoji_wave, null, null, prefix + " pulsing",
                    ctx.find_prop(prefix + "_Pulsing_Enabled", false), prefix + "_Pulsing", "simple pulsing");
                foldout("Color Shift", Foldout_Style.normal, Docs.SPIRAL_COLOR_SHIFT, ctx, delegate {
                    begin_group();
                    float_property("Shift Hue by Distance"  , ctx.find_prop(prefix + "_HSV_Hue_Distance_Shift"   , false), ctx, Docs.SIMPLE_HUE_BY_DISTANCE);
                    float_property("Shift Hue by Time"      , ctx.find_prop(prefix + "_HSV_Hue_Time_Shift"       , false), ctx, Docs.COLOR_ADJUSTMENT_HUE_SPEED);
                    range_property("Shift Hue by Repetition", ctx.find_prop(prefix + "_HSV_Hue_Repetition_Shift" , false), ctx, Docs.SIMPLE_HUE_BY_REPETITION);
                    float_property("Manual Hue Shift"       , ctx.find_prop(prefix + "_HSV_Hue_Shift_Manual"     , false), ctx, Docs.COLOR_ADJUSTMENT_HUE);
                    end_group();
                    // shift hue by texture:
                    hsv_hue_shift_texture(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_paint, null, null, prefix + " hsv",
                    ctx.find_prop(prefix + "_HSV_Enabled", false), prefix + "_HSV", "simple hsv");
                // Unlike distortion_settings, these two helpers receive the prefix with their
                // section name already added. With "S1", the shadow color is "S1_Shadowing_Color"
                // and its enable toggle is "S1_Shadowing_Enabled".
                shadowing_settings(prefix + "_Shadowing", ctx);
                limiting_settings (prefix + "_Limiting" , ctx);
                // The Advanced foldout ends its arguments after the key string and passes no
                // enable property, unlike the sections above.
                foldout("Advanced", Foldout_Style.normal, Docs.SPIRAL_ADVANCED, ctx, delegate {
                    float_property("Y Speed", ctx.find_prop(prefix + "_YSpeed", false), ctx, Docs.SIMPLE_Y_SPEED);
                    EditorGUILayout.Space();
                    float_property("X Animation Offset", ctx.find_prop(prefix + "_Animation_X_Offset" , false), ctx, Docs.SIMPLE_X_ANIMATION_OFFSET);
                    float_property("Y Animation Offset", ctx.find_prop(prefix + "_Animation_Y_Offset" , false), ctx, Docs.SIMPLE_Y_ANIMATION_OFFSET);
                    // Write to Modulator and Hide are drawn by a helper that the log and polar
                    // Advanced sections also call.
                    write_to_modulator_and_dont_blend_properties(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_cog, null, null, prefix + " advanced");
                // The blend mode dropdown sits outside every sub-foldout, as the layer's last
                // control.
                blend_mode_dropdown(ctx.find_prop(prefix + "_Blend", false), ctx);
                EditorGUILayout.Space();
            }, UI.emoji_redcircle, null, null, null,
                    ctx.find_prop(prefix + "_Enabled", false), prefix, "simple spiral");
        }

        /// <summary>
        /// True only for Shader_Variant.normal. For every other variant, none of the three spiral
        /// panels shows a UV center picker.
        /// </summary>
        public static bool is_uv_center_variant(Shader_Variant variant) {
            return variant == Shader_Variant.normal;
        }

        /// <summary>
        /// Snapshots mat's render queue and RenderType tag into a Material_Stuff_That_Resets.
        /// GetTag is called with searchFallbacks set to false, so fallback shaders are not searched
        /// for the tag.
        /// </summary>
        public static Material_Stuff_That_Resets backup_material_state_that_would_be_reset(Material mat) {
            return new Material_Stuff_That_Resets {
                render_queue    = mat.renderQueue, 
                render_type_tag = mat.GetTag("RenderType", false),
            };
        }

        /// <summary>
        /// Writes a snapshot from backup_material_state_that_would_be_reset back onto mat. Take the
        /// backup first and restore it onto the same material after the step that changed those
        /// values. The RenderType value goes back through SetOverrideTag.
        /// </summary>
        public static void restore_material_state_that_reset(Material mat, Material_Stuff_That_Resets backup) {
            mat.renderQueue = backup.render_queue;
            mat.SetOverrideTag("RenderType", backup.render_type_tag);
        }

        /// <summary>
        /// Builds the logarithmic-spiral layer panel. It follows simple_spiral's layout but uses
        /// metric_shape instead of sdf_shape, adds Spiral Count and Mirror Gradient, and has no
        /// Split section.
        /// </summary>
        public static void log_spiral(string prefix, string name, Editor_Context ctx) {
            foldout(name, Foldout_Style.normal, Docs.LOG_SPIRAL, ctx, delegate {
                begin_group();
                {
                    EditorGUILayout.LabelField("Main Parameters", UI.bold_label);
                    gradient_texture_slot(prefix, "Color Gradient", ctx, Docs.LOG_GRADIENT);
                    color_property(         "Tint"         , ctx.find_prop(prefix + "_Color",                   false), ctx, Docs.SPIRAL_COLOR);
                    range_property(      "Opacity"      , ctx.find_prop(prefix + "_Opacity",                 false), ctx, Docs.SPIRAL_OPACITY);
                    EditorGUILayout.Space();
                    float_property(        "Speed"        , ctx.find_prop(prefix + "_Speed",                   false), ctx, Docs.SPIRAL_SPEED);
                    float_property(      "Spiral Count" , ctx.find_prop(prefix + "_SpiralCount",             false), ctx, Docs.LOG_SPIRAL_COUNT);
                    float_property(         "Size"         , ctx.find_prop(prefix + "_Size",                   false), ctx, Docs.SPIRAL_SIZE);
                    EditorGUILayout.Space();
                    // Mirror Gradient is bound to the "_RepeatMirrored" property, not to a name
                    // containing "Mirror".
                    toggle_property("Mirror Gradient"   , ctx.find_prop(prefix + "_RepeatMirrored"        , false), ctx, Docs.MIRROR_GRADIENT);
                }
                end_group();
                if (UI.is_uv_center_variant(ctx.variant)) {
                    uv_center_selection(ctx.find_prop(prefix + "_UVCenter"      , false), ctx);
                }
                // metric_shape draws no Tunnel toggle and has extra fields only for
                // rounded_square, unlike the sdf_shape used by the other two spirals.
                metric_shape(prefix, ctx);
                distortion_settings(prefix, ctx);
                foldout("Pulsing", Foldout_Style.normal, Docs.PULSING, ctx, delegate {
                    float_property("Speed"         , ctx.find_prop(prefix + "_Pulsing_Speed"        , false), ctx, Docs.PULSING_SPEED);
                    float_property("Frequency"     , ctx.find_prop(prefix + "_Pulsing_Frequency"    , false), ctx, Docs.PULSING_FREQUENCY);
                    // The Intensity label here is bound to prefix + "_Pulsing_Amplitude", while
                    // simple_spiral binds the same label to "_Pulsing_Intensity". Each panel keeps
                    // the name its own shader uses.
                    float_property("Intensity"     , ctx.find_prop(prefix + "_Pulsing_Amplitude"    , false), ctx, Docs.PULSING_INTENSITY);
                    EditorGUILayout.Space();
                    // The Logarithmic toggle appears only in the log spiral's Pulsing section.
                    toggle_property("Logarithmic"  , ctx.find_prop(prefix + "_Pulsing_Logarithmic"  , false), ctx, Docs.PULSING_LOG);
                    EditorGUILayout.Space();
                }, UI.emoji_wave, null, null, prefix + " pulsing",
                    ctx.find_prop(prefix + "_Pulsing_Enabled", false), prefix + "_Pulsing", "log pulsing");
                foldout("Color Shift", Foldout_Style.normal, Docs.SPIRAL_COLOR_SHIFT, ctx, delegate {
                    begin_group();
                    // The log spiral offers three distance-based hue shifts plus time, spin and
                    // manual shifts, all in one group ahead of the texture-driven shift.
                    float_property("Shift Hue by Integrated log(distance)", ctx.find_prop(prefix + "_HSV_Hue_LogDistance_Shift"        , false), ctx, Docs.LOG_SHIFT_HUE_BY_INTEGRATED_LOG_DISTANCE);
                    float_property("Shift Hue by Constant log(Distance)"  , ctx.find_prop(prefix + "_HSV_Hue_ConstantLogDistance_Shift" , false), ctx, Docs.LOG_SHIFT_HUE_BY_CONSTANT_LOG_DISTANCE);
                    float_property("Shift Hue by Constant Distance"       , ctx.find_prop(prefix + "_HSV_Hue_ConstantDistance_Shift"    , false), ctx, Docs.LOG_SHIFT_HUE_BY_CONSTANT_DISTANCE);
                    // The time-based shift reads "_HSV_Hue_Time_Shift" here, as simple_spiral
                    // does, while polar_spiral reads "_HSV_Hue_Shift_Time".
                    float_property("Hue Shift Speed"                      , ctx.find_prop(prefix + "_HSV_Hue_Time_Shift"                , false), ctx, Docs.COLOR_ADJUSTMENT_HUE_SPEED);
                    float_property("Shift Hue by Spin"                    , ctx.find_prop(prefix + "_HSV_Hue_Spin_Shift"                , false), ctx, Docs.LOG_HUE_SHIFT_SPIN);
                    float_property("Manual Hue Shift"                     , ctx.find_prop(prefix + "_HSV_Hue_Shift_Manual"              , false), ctx, Docs.COLOR_ADJUSTMENT_HUE);
                    end_group();
                    // shift hue by texture:
                    hsv_hue_shift_texture(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_paint, null, null, prefix + " hsv",
                    ctx.find_prop(prefix + "_HSV_Enabled", false), prefix + "_HSV", "log hsv");
                shadowing_settings(prefix + "_Shadowing", ctx);
                limiting_settings (prefix + "_Limiting" , ctx);
                foldout("Advanced", Foldout_Style.normal, Docs.SPIRAL_ADVANCED, ctx, delegate {
                    // The log Advanced section has only the X animation offset, without Y Speed or
                    // a Y offset. It uses Docs.X_ANIMATION_OFFSET rather than the simple spiral's
                    // doc entry.
                    float_property("X Animation Offset" , ctx.find_prop(prefix + "_Animation_X_Offset" , false), ctx, Docs.X_ANIMATION_OFFSET);
                    write_to_modulator_and_dont_blend_properties(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_cog, null, null, prefix + " advanced");
                blend_mode_dropdown(ctx.find_prop(prefix + "_Blend", false), ctx);
                EditorGUILayout.Space();
            }, UI.emoji_cyclone, null, null, null,
                ctx.find_prop(prefix + "_Enabled", false), prefix, "log spiral");
        }

        /// <summary>
        /// Draws the log spiral's Shape foldout: transform fields and Mirror in one group, then a
        /// shape popup whose value picks the extra fields that follow. It passes null where other
        /// sections pass an _Enabled property, and its section prefix, prefix + "_Shape", is also
        /// the popup's property name.
        /// </summary>
        public static void metric_shape(string prefix, Editor_Context ctx) {
            foldout("Shape", Foldout_Style.normal, Docs.SHAPE, ctx, delegate {
                begin_group();
                float_property("Rotation"      , ctx.find_prop(prefix + "_Shape_Rotation"     , false), ctx, Docs.SHAPE_ROTATION);
                vector2_property("Scale"       , ctx.find_prop(prefix + "_Shape_Scale"        , false), ctx, Docs.SHAPE_SCALE);
                vector2_property("Offset"      , ctx.find_prop(prefix + "_Shape_Offset"       , false), ctx, Docs.SHAPE_OFFSET);
                toggle_property("Mirror"       , ctx.find_prop(prefix + "_Shape_Mirrored"     , false), ctx, Docs.SHAPE_MIRRORED);
                end_group();
                begin_group();
                // popup_property returns the chosen value, which is cast straight to Metric_Shape,
                // so METRIC_SHAPE_VALUES must use the enum's own numbers. If the chosen value is
                // rounded_square, the Rounding field is drawn in this same call, right after the
                // popup.
                var new_shape    = (Metric_Shape)popup_property("Shape", ctx.find_prop(prefix + "_Shape" , false), METRIC_SHAPE_VALUES, METRIC_SHAPE_NAMES, Data_Kind.none, ctx, Docs.METRIC_SHAPES);
                // none skips the switch. Any shape other than rounded_square passes through it
                // without extra fields.
                if (new_shape != Metric_Shape.none) {
                    switch (new_shape) {
                        case Metric_Shape.rounded_square:
                            EditorGUILayout.Space();
                            float_property("Rounding", ctx.find_prop(prefix + "_Shape_Square_Rounding", false), ctx, Docs.SQUARE_SHAPE_ROUNDING);
                            break;
                    }
                }
                end_group();
                EditorGUILayout.Space();
            }, UI.emoji_bluediamond, null, null, prefix + " shape", null, prefix + "_Shape", "metric shape");
        }

        /// <summary>
        /// Draws the texture-driven hue shift controls as one group, with no foldout or enable
        /// property of its own. Each spiral's Color Shift section calls it after its other hue
        /// fields. Names follow prefix + "_HSV_Hue_Texture_Shift_", for example
        /// "S1_HSV_Hue_Texture_Shift_Scale".
        /// </summary>
        public static void hsv_hue_shift_texture(string prefix, Editor_Context ctx) {
            begin_group();
            texture_property("Hue Shift Map", ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Texture", false), ctx, Docs.HUE_SHIFT_TEXTURE);
            vector2_property("Scale"        , ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Scale"  , false), ctx, Docs.TEXTURE_SCALE);
            vector2_property("Offset"       , ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Offset" , false), ctx, Docs.TEXTURE_OFFSET);
            vector2_property("Scroll"       , ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Scroll" , false), ctx, Docs.TEXTURE_SCROLL);
            float_property  ("Rotation"     , ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Rotation"   , false), ctx, Docs.TEXTURE_ROTATION);
            // UV Type uses the same value and name tables as the UV popup in distortion_settings,
            // so both popups offer the same choices.
            popup_property("UV Type", ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_UVType" , false), UI.SIMPLE_AUGMENT_UV_SOURCE_VALUES, UI.SIMPLE_AUGMENT_UV_SOURCE_NAMES, Data_Kind.none, ctx, Docs.AUGMENT_UV_TYPE);
            EditorGUILayout.Space();
            float_property  ("Strength"     , ctx.find_prop(prefix + "_HSV_Hue_Texture_Shift_Strength"   , false), ctx, Docs.HUE_SHIFT_TEXTURE_STRENGTH);
            end_group();
        }
        /// <summary>
        /// Builds the polar-spiral layer panel. Compared with the other two panels, it adds a Polar
        /// Settings foldout and has no Pulsing, Split or Shadowing sections. Its Advanced section
        /// adds a Legacy Mode toggle.
        /// </summary>
        public static void polar_spiral(string prefix, string name, Editor_Context ctx) {
            foldout(name, Foldout_Style.normal, Docs.POLAR, ctx, delegate {
                begin_group();
                {
                    EditorGUILayout.LabelField("Main Parameters", UI.bold_label);
                    gradient_texture_slot(prefix, "Color Gradient", ctx, Docs.POLAR_GRADIENT);
                    color_property        ("Tint"         , ctx.find_prop(prefix + "_Color"                   , false), ctx, Docs.SPIRAL_COLOR);
                    range_property        ("Opacity"      , ctx.find_prop(prefix + "_Opacity"                 , false), ctx, Docs.SPIRAL_OPACITY);
                    EditorGUILayout.Space();
                    float_property        ("Speed"        , ctx.find_prop(prefix + "_Speed"                   , false), ctx, Docs.SPIRAL_SPEED);
                }
                end_group();
                if (UI.is_uv_center_variant(ctx.variant)) {
                    uv_center_selection(ctx.find_prop(prefix + "_UVCenter"      , false), ctx);
                }
                // Polar Settings is called with only the five leading arguments, with no icon, key
                // or enable property, unlike every other foldout in this file.
                foldout("Polar Settings", Foldout_Style.normal, Docs.POLAR_SETTINGS, ctx, delegate {
                    {
                        // The eight fields come in pairs separated by Space: multiply, offset,
                        // rotation offset, then position offset.
                        float_property("Polar Length Multiply"  , ctx.find_prop(prefix + "_PolarLength_Multiply", false), ctx, Docs.POLAR_LENGTH_MULTIPLY);
                        float_property("Polar Angle Multiply"   , ctx.find_prop(prefix + "_PolarAngle_Multiply" , false), ctx, Docs.POLAR_ANGLE_MULTIPLY);
                        EditorGUILayout.Space();
                        float_property("Polar Length Offset"    , ctx.find_prop(prefix + "_PolarLength_Offset" , false), ctx, Docs.POLAR_LENGTH_OFFSET);
                        float_property("Polar Angle Offset"     , ctx.find_prop(prefix + "_PolarAngle_Offset"  , false), ctx, Docs.POLAR_ANGLE_OFFSET);
                        EditorGUILayout.Space();
                        float_property("X Rotation Offset"      , ctx.find_prop(prefix + "_Rotation_X"         , false), ctx, Docs.POLAR_X_ROTATION_OFFSET);
                        float_property("Y Rotation Offset"      , ctx.find_prop(prefix + "_Rotation_Y"         , false), ctx, Docs.POLAR_Y_ROTATION_OFFSET);
                        EditorGUILayout.Space();
                        float_property("X Offset"               , ctx.find_prop(prefix + "_Offset_X"           , false), ctx, Docs.POLAR_X_OFFSET);
                        float_property("Y Offset"               , ctx.find_prop(prefix + "_Offset_Y"           , false), ctx, Docs.POLAR_Y_OFFSET);
                        EditorGUILayout.Space();
                    }
                });
                sdf_shape(prefix, ctx);
                distortion_settings(prefix, ctx);
                foldout("Color Shift", Foldout_Style.normal, Docs.SPIRAL_COLOR_SHIFT, ctx, delegate {
                    begin_group();
                    // Polar hue names put "Shift" before the source, as in
                    // "_HSV_Hue_Shift_Distance", where simple_spiral uses
                    // "_HSV_Hue_Distance_Shift". Copy suffixes from the panel being edited, not
                    // from another panel.
                    float_property        ("Shift Hue by Distance"      , ctx.find_prop(prefix + "_HSV_Hue_Shift_Distance"            , false), ctx, Docs.POLAR_HUE_BY_DISTANCE);
                    float_property        ("Shift Hue by Time"          , ctx.find_prop(prefix + "_HSV_Hue_Shift_Time"                , false), ctx, Docs.COLOR_ADJUSTMENT_HUE_SPEED);
                    float_property        ("Shift Hue by Polar Distance" , ctx.find_prop(prefix + "_HSV_Hue_Shift_Polar_Distance"      , false), ctx, Docs.POLAR_HUE_BY_POLAR_DISTANCE);
                    float_property        ("Shift Hue by Polar Angle"    , ctx.find_prop(prefix + "_HSV_Hue_Shift_Polar_Angle"         , false), ctx, Docs.POLAR_HUE_BY_POLAR_ANGLE);
                    float_property        ("Manual Hue Shift"            , ctx.find_prop(prefix + "_HSV_Hue_Shift_Manual"              , false), ctx, Docs.COLOR_ADJUSTMENT_HUE);
                    end_group();
                    // shift hue by texture:
                    hsv_hue_shift_texture(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_paint, null, null, prefix + " hsv",
                    ctx.find_prop(prefix + "_HSV_Enabled", false), prefix + "_HSV", "polar hsv");
                // Polar spirals get limiting but no shadowing section.
                limiting_settings (prefix + "_Limiting" , ctx);
                foldout("Advanced", Foldout_Style.normal, Docs.SPIRAL_ADVANCED, ctx, delegate {
                    // Legacy Size is drawn only while the Legacy Mode property reads true. The
                    // stored size is left as it is while hidden.
                    var legacy = ctx.find_prop(prefix + "_Legacy_Enabled", false);
                    toggle_property("Legacy Mode", legacy, ctx, Docs.POLAR_LEGACY);
                    if (float_prop_to_bool(legacy)) {
                        float_property("Legacy Size", ctx.find_prop(prefix + "_Legacy_Size", false), ctx, Docs.POLAR_LEGACY_SIZE);
                    }
                    write_to_modulator_and_dont_blend_properties(prefix, ctx);
                    EditorGUILayout.Space();
                }, UI.emoji_cog, null, null, prefix + " advanced");
                blend_mode_dropdown(ctx.find_prop(prefix + "_Blend", false), ctx);
                EditorGUILayout.Space();
            }, UI.emoji_earth, null, null, null,
                ctx.find_prop(prefix + "_Enabled", false), prefix, "polar spiral");
        }

        /// <summary>
        /// Draws the Shape foldout used by the simple and polar spirals in three groups: transform
        /// fields, then Tunnel and Mirror, then a shape popup whose value, cast to UI.SDF_Shape,
        /// picks the extra fields. Tunnel is bound to prefix + "_LogDistance_Enabled", not to a
        /// "_Shape_" name. As in metric_shape, null goes where other sections pass an enable
        /// property.
        /// </summary>
        public static void sdf_shape(string prefix, Editor_Context ctx) {
            foldout("Shape", Foldout_Style.normal, Docs.SHAPE, ctx, delegate {
                begin_group();
                float_property("Rotation"      , ctx.find_prop(prefix + "_Shape_Rotation"         , false), ctx, Docs.SHAPE_ROTATION);
                vector2_property("Scale"       , ctx.find_prop(prefix + "_Shape_Scale"            , false), ctx, Docs.SHAPE_SCALE);
                vector2_property("Offset"      , ctx.find_prop(prefix + "_Shape_Offset"           , false), ctx, Docs.SHAPE_OFFSET);
                end_group();
                begin_group();
                toggle_property("Tunnel"       , ctx.find_prop(prefix + "_LogDistance_Enabled"    , false), ctx, Docs.SHAPE_TUNNEL);
                toggle_property("Mirror"       , ctx.find_prop(prefix + "_Shape_Mirrored"         , false), ctx, Docs.SHAPE_MIRRORED);
                end_group();
                begin_group();
                // The cast requires UI.SDF_SHAPE_VALUES to hold the enum's own numbers. Each case
                // reads only its own properties; for example, polygon reads the "_Shape_Polygon_"
                // Rounding, Sides and Thickness names. Values for the other shapes stay on the
                // material while hidden.
                var new_shape    = (UI.SDF_Shape)popup_property("Shape", ctx.find_prop(prefix + "_Shape" , false), UI.SDF_SHAPE_VALUES, UI.SDF_SHAPE_NAMES, Data_Kind.none, ctx, Docs.SDF_SHAPES);
                if (new_shape != UI.SDF_Shape.none) {
                    switch (new_shape) {
                        case UI.SDF_Shape.segment:
                            EditorGUILayout.Space();
                            vector2_property("Start"       , ctx.find_prop(prefix + "_Shape_Segment_A"    , false), ctx, Docs.SEGMENT_SHAPE_START);
                            vector2_property("End"         , ctx.find_prop(prefix + "_Shape_Segment_B"    , false), ctx, Docs.SEGMENT_SHAPE_END);
                            break;
                        case UI.SDF_Shape.polygon:
                            EditorGUILayout.Space();
                            float_property("Rounding"      , ctx.find_prop(prefix + "_Shape_Polygon_Rounding"  , false), ctx, Docs.POLYGON_SHAPE_ROUNDING);
                            float_property("Side Count"    , ctx.find_prop(prefix + "_Shape_Polygon_Sides"     , false), ctx, Docs.POLYGON_SHAPE_SIDES);
                            float_property("Thickness"     , ctx.find_prop(prefix + "_Shape_Polygon_Thickness" , false), ctx, Docs.POLYGON_SHAPE_THICKNESS);
                            break;
                        // heart takes no extra parameters, so its case draws nothing.
                        case UI.SDF_Shape.heart:
                            break;
                        case UI.SDF_Shape.spiral:
                            EditorGUILayout.Space();
                            float_property("Size", ctx.find_prop(prefix + "_Shape_Spiral_Size", false), ctx, Docs.SPIRAL_SHAPE_SIZE);
                            break;
                        case UI.SDF_Shape.rounded_square:
                            EditorGUILayout.Space();
                            float_property("Rounding", ctx.find_prop(prefix + "_Shape_Square_Rounding", false), ctx, Docs.SQUARE_SHAPE_ROUNDING);
                            break;
                    }
                }
                end_group();
                EditorGUILayout.Space();
            }, UI.emoji_bluediamond, null, null, prefix + " shape", null, prefix + "_Shape", "sdf shape");
        }

        /// <summary>
        /// The Advanced section of all three spirals calls this helper. Hide is bound to prefix +
        /// "_Advanced_DontBlend", and Write to Modulator is a popup over
        /// UI.WRITE_TO_MODULATOR_VALUES.
        /// </summary>
        public static void write_to_modulator_and_dont_blend_properties(string prefix, Editor_Context ctx) {
            begin_group();
            popup_property("Write to Modulator", ctx.find_prop(prefix + "_Advanced_WriteToModulator" , false), UI.WRITE_TO_MODULATOR_VALUES, UI.WRITE_TO_MODULATOR_NAMES, Data_Kind.none, ctx, Docs.WRITE_TO_MODULATOR);
            toggle_property("Hide"             , ctx.find_prop(prefix + "_Advanced_DontBlend", false), ctx, Docs.HIDE_SPIRAL);
            end_group();
        }

        /// <summary>
        /// Expects a prefix that already ends in "_Shadowing". Every property, the enable toggle
        /// prefix + "_Enabled" and the section prefix are built from it directly. Passing the bare
        /// layer prefix would read the layer's own "_Color", "_Opacity" and "_Enabled" instead.
        /// </summary>
        public static void shadowing_settings(string prefix, Editor_Context ctx) {
            foldout("Shadowing", Foldout_Style.normal, Docs.SHADOWING, ctx, delegate {
                {
                    begin_group();
                    color_property (  "Color"     , ctx.find_prop(prefix + "_Color"                    , false), ctx, Docs.SHADOWING_COLOR);
                    range_property(   "Opacity"   , ctx.find_prop(prefix + "_Opacity"                  , false), ctx, Docs.SHADOWING_OPACITY);
                    end_group();
                    begin_group();
                    // Start and End are separate range properties, and nothing here keeps Start
                    // below End.
                    range_property(   "Start"     , ctx.find_prop(prefix + "_Start"                    , false), ctx, Docs.SHADOWING_START);
                    range_property(   "End"       , ctx.find_prop(prefix + "_End"                      , false), ctx, Docs.SHADOWING_END);
                    toggle_property(  "Invert"    , ctx.find_prop(prefix + "_Inverted"                 , false), ctx, Docs.SHADOWING_INVERT);
                    end_group();
                    EditorGUILayout.Space();
                }
            }, null, null, null, prefix + " shadowing",
                ctx.find_prop(prefix + "_Enabled", false), prefix, "shadowing");
        }

        /// <summary>
        /// Like shadowing_settings, this expects the caller to add "_Limiting". With "S1_Limiting"
        /// the radius is "S1_Limiting_ByDistance_Position". A bare prefix would turn the layer's
        /// own "_Enabled" into this section's toggle.
        /// </summary>
        public static void limiting_settings(string prefix, Editor_Context ctx) {
            foldout("Limiting", Foldout_Style.normal, Docs.LIMITING, ctx, delegate {
                float_property(   "Radius" , ctx.find_prop(prefix + "_ByDistance_Position"    , false), ctx, Docs.LIMITING_RADIUS);
                range_property(   "Smoothness" , ctx.find_prop(prefix + "_ByDistance_Smoothness", false), ctx, Docs.LIMITING_SMOOTHNESS);
                toggle_property(  "Inverted" , ctx.find_prop(prefix + "_ByDistance_Inverted"   , false), ctx, Docs.LIMITING_INVERTED);
                EditorGUILayout.Space();
            }, null, null, null, prefix + " limiting",
                ctx.find_prop(prefix + "_Enabled", false), prefix, "limiting");
        }

        /// <summary>
        /// Unlike shadowing and limiting, this takes the bare layer prefix and adds "_Distortion"
        /// itself to every property, to the enable property and to the section prefix.
        /// </summary>
        public static void distortion_settings(string prefix, Editor_Context ctx) {
            foldout("Distortion", Foldout_Style.normal, Docs.DISTORTION, ctx, delegate {
                {
                    begin_group();
                    texture_property("Distortion" , ctx.find_prop(prefix + "_Distortion_Texture"  , false), ctx, Docs.DISTORTION_TEXTURE);
                    vector2_property("Scale"      , ctx.find_prop(prefix + "_Distortion_Scale"    , false), ctx, Docs.TEXTURE_SCALE);
                    vector2_property("Offset"     , ctx.find_prop(prefix + "_Distortion_Offset"   , false), ctx, Docs.TEXTURE_OFFSET);
                    vector2_property("Scroll"     , ctx.find_prop(prefix + "_Distortion_Scroll"   , false), ctx, Docs.TEXTURE_SCROLL);
                    float_property  ("Rotation"   , ctx.find_prop(prefix + "_Distortion_Rotation" , false), ctx, Docs.TEXTURE_ROTATION);
                    popup_property("UV Type", ctx.find_prop(prefix + "_Distortion_UVType" , false), UI.SIMPLE_AUGMENT_UV_SOURCE_VALUES, UI.SIMPLE_AUGMENT_UV_SOURCE_NAMES, Data_Kind.none, ctx, Docs.AUGMENT_UV_TYPE);
                    EditorGUILayout.Space();
                    float_property  ("Strength"   , ctx.find_prop(prefix + "_Distortion_Intensity", false), ctx, Docs.DISTORTION_TEXTURE_STRENGTH);
                    end_group();
                    // Manual sits in its own group, apart from the texture controls above.
                    begin_group();
                    float_property  ("Manual"     , ctx.find_prop(prefix + "_Distortion_Manual"   , false), ctx, Docs.DISTORTION_MANUAL);
                    end_group();
                    EditorGUILayout.Space();
                }
            }, UI.emoji_spikes, null, null, prefix + " distortion",
                    ctx.find_prop(prefix + "_Distortion_Enabled", false), prefix + "_Distortion", "spiral distortion");
        }

        /// <summary>
        /// Draws one line holding the gradient texture field with an Edit Gradient button at its
        /// right end. Clicking the button opens the gradient editor aimed at the prefix +
        /// "_Texture" property.
        /// </summary>
        public static void gradient_texture_slot(string prefix, string name, Editor_Context ctx, Docs docs) {
            // Splits an 18-pixel line so the button takes the rightmost 90 pixels and the texture
            // field takes the rest minus a 2-pixel gap. For a 400-wide line starting at x 0, the
            // button covers x 310 to 400 and the field is 308 wide.
            var rect = get_line_rect(18);
            var button_width = 90;
            var button_rect = rect;
            button_rect.x += rect.width - button_width;
            button_rect.width = button_width;
            rect.width -= button_width + 2;

            var prop = ctx.find_prop(prefix + "_Texture", false);
            texture_property(rect, name, prop, ctx, docs);
            // The button is disabled when ctx.can_edit is false. Afterwards GUI.enabled is set
            // back to true, not to the value it had before this call.
            GUI.enabled = ctx.can_edit;
            if (GUI.Button(button_rect, "Edit Gradient")) {
                var window = Gradient_Editor.open();
                // The window is given the property it writes to and the texture present at
                // opening, both before any gradient is loaded.
                var texture = prop.textureValue;
                window.target_prop = prop;
                window.starting_texture = texture;
                // The gradient editor saves next to the first selected material. With several
                // materials selected, the others' folders are ignored. A material with no asset
                // path (an unsaved material) saves under Assets.
                var material_path = AssetDatabase.GetAssetPath(ctx.editor.targets[0]);
                // Path.GetDirectoryName turns a path such as "Assets/Mats/Spiral.mat" into
                // "Assets/Mats".
                window.save_location = material_path.Length > 0 ? Path.GetDirectoryName(material_path) : "Assets";
                // With an empty slot no load is tried; otherwise the editor tries to load from the
                // texture's asset path.
                if (texture != null) {
                    window.try_load_gradient(AssetDatabase.GetAssetPath(texture));
                }
            }
            GUI.enabled = true;
        }
    }
}
