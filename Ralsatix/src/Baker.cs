/*
 * Locks hypno materials by baking their current property values into a renamed copy of their
 * shader source, and unlocks them by switching back to the shader named in a material tag.
 * lock_material_list checks licenses and flattens material variants, then calls bake_shader for
 * each material. bake_shader reads the shader file, strips marked blocks and inlines package
 * includes. It then replaces each "#define NOT_BAKED" with defines built from the properties and
 * from figure_out_used_interpolators, writes a Hidden shader next to the material and assigns it.
 * Override tags on the material carry state between locking and unlocking: the unlocked shader
 * name, the baked version and a fallback backup. unlock_material_list counts the materials that
 * share each locked shader, and try_unlock_shader deletes the generated file only when at most one
 * material uses it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEditor;
using UnityEngine;

namespace Ralsatix
{
    public static class Baker
    {
        /// <summary>
        /// Override tag names written on the material. A non-blank unlocked-shader-name tag is the
        /// only thing is_locked_hypno_material and try_get_original_shader_of_baked_shader use to
        /// decide that a material is locked.
        /// </summary>
        public const string TAG_UNLOCKED_SHADER_NAME = "VFHE3_UnlockedShaderName";
        /// <summary>
        /// Only read here. Any non-blank value marks a hypno material, and the exact values "Base",
        /// "Focus" and "Screenspace" select the material kind.
        /// </summary>
        public const string TAG_HYPNO_SHADER_TYPE = "HypnoShaderType";
        public const string TAG_VRC_FALLBACK = "VRCFallback";
        /// <summary>
        /// Holds the fallback tag's previous value while bake_shader forces the fallback to
        /// "Hidden" for Focus and Screenspace materials. try_unlock_shader copies it back and then
        /// blanks it.
        /// </summary>
        public const string TAG_VRC_FALLBACK_BACKUP = "VRCFallback_Backup";
        /// <summary>
        /// Set at the start of each bake from Version.CURRENT_SHADER_VERSION. Because it is written
        /// before any step that can fail, it stays on the material even when the lock is refused.
        /// </summary>
        public const string TAG_BAKED_AT_VERSION = "BakedAtVersion";

        /// <summary>
        /// Which per-vertex data the baked shader must pass to the fragment stage. bake_shader
        /// turns each true field into an OPT_USES_ define.
        /// </summary>
        public struct Interpolator_Optimizer_Result
        {
            /// <summary>
            /// Indexed by UI.UV_Source value and sized to UI.UV_Source.max, so each valid source
            /// has one flag.
            /// </summary>
            public bool[] uses_uv;

            public bool uses_world_pos;
            public bool uses_world_normal;
            public bool uses_lighting_interpolators;
        }

        /// <summary>
        /// Appended to every failure dialog shown while locking.
        /// </summary>
        public const string pls_report_and_wont_lock =
            "\n\nPlease report this on support.example.\n\nThe material will not be locked.";

        /// <summary>
        /// Starts with every flag false and only ever sets flags to true; nothing clears one again.
        /// If any _UVSource value falls out of range, it shows a dialog, sets did_error and returns
        /// the partly filled result, and bake_shader then aborts the lock.
        /// </summary>
        public static Interpolator_Optimizer_Result figure_out_used_interpolators(
            Dictionary<string, MaterialProperty> prop_lut, MaterialProperty[] props, out bool did_error,
            bool is_screenspace, bool is_focus)
        {
            did_error = false;
            var res = new Interpolator_Optimizer_Result();
            res.uses_uv = new bool[(int)UI.UV_Source.max];

            // ignore interpolator optimization, just assume we want everything
            if (UI.float_prop_to_bool(UI.find_prop("_DisableInterpolatorOptimization", prop_lut)))
            {
                // This path returns before the per-property scan, so a bad _UVSource value raises
                // no error while optimization is disabled.
                for (int i = 0; i < res.uses_uv.Length; i++)
                {
                    res.uses_uv[i] = true;
                }

                res.uses_world_pos = true;
                res.uses_world_normal = true;
                res.uses_lighting_interpolators = true;

                return res;
            }

            foreach (MaterialProperty prop in props)
            {
                if (prop.name.EndsWith("_UVSource"))
                {
                    // The float is truncated: 2.7 marks UV slot 2, and -0.5 truncates to 0, so it
                    // passes the range check below.
                    int val = (int)prop.floatValue;
                    if (val < 0 || res.uses_uv.Length <= val)
                    {
                        EditorUtility.DisplayDialog("ObdaRel Hypno",
                            $"Shader baker internal error: unrecognized UV_Source {val} in use with property '{prop.name}'{pls_report_and_wont_lock}",
                            "OK");
                        did_error = true;
                        return res;
                    }

                    res.uses_uv[val] = true;
                }
            }

            // Lighting is considered only for materials that are neither Screenspace nor Focus.
            // Those two kinds skip it even when _Lighting_Enabled is set.
            if (!is_screenspace && !is_focus)
            {
                if (UI.float_prop_to_bool(UI.find_prop("_Lighting_Enabled", prop_lut)))
                {
                    res.uses_lighting_interpolators = true;
                    res.uses_world_pos = true;
                    res.uses_world_normal = true;
                }
            }

            if (is_screenspace)
            {
                if (UI.float_prop_to_bool(UI.find_prop("_Screenspace_RangeHelper_Show", prop_lut)))
                {
                    res.uses_world_pos = true;
                }

                // The static toggle and its _ANIMATED counterpart each need world position on
                // their own, since an animation may switch the helper on at runtime.
                if (UI.float_prop_to_bool(UI.find_prop("_Screenspace_RangeHelper_Show_ANIMATED", prop_lut)))
                {
                    res.uses_world_pos = true;
                }
            }

            if (is_focus)
            {
                if (UI.float_prop_to_bool(UI.find_prop("_Focus_DistanceFade_Enabled", prop_lut)))
                {
                    res.uses_world_pos = true;
                }
            }

            {
                // Only the distance and rim modulator slots need world data: distance needs world
                // position, and rim needs world position and normal.
                bool uses_distance_modulator = false;
                bool uses_rim_modulator = false;

                foreach (MaterialProperty prop in props)
                {
                    if (prop.name.EndsWith("_Mod_Slot"))
                    {
                        // Once both kinds have been seen, the remaining slots are skipped, because
                        // further matches would change nothing.
                        if (!uses_distance_modulator || !uses_rim_modulator)
                        {
                            int val = (int)prop.floatValue;
                            // Only exact matches with distance_1 and rim_1 count. Any other
                            // Modulator_Slot value sets nothing here.
                            if (val == (int)UI.Modulator_Slot.distance_1)
                            {
                                uses_distance_modulator = true;
                            }

                            if (val == (int)UI.Modulator_Slot.rim_1)
                            {
                                uses_rim_modulator = true;
                            }
                        }
                    }
                }

                if (uses_distance_modulator)
                {
                    res.uses_world_pos = true;
                }

                if (uses_rim_modulator)
                {
                    res.uses_world_pos = true;
                    res.uses_world_normal = true;
                }

                if (UI.float_prop_to_bool(UI.find_prop("_SpecialFX_DistanceColorFade_Enabled", prop_lut)))
                {
                    res.uses_world_pos = true;
                }

                if (UI.float_prop_to_bool(UI.find_prop("_SpecialFX_Matcap_1_Enabled", prop_lut)))
                {
                    res.uses_world_pos = true;
                    res.uses_world_normal = true;
                }

                return res;
            }
        }

        /// <summary>
        /// Returns null when the tag is blank, and also when Shader.Find finds no shader by the
        /// stored name.
        /// </summary>
        public static Shader try_get_original_shader_of_baked_shader(Material material)
        {
            string original_shader_name = material.GetTag(TAG_UNLOCKED_SHADER_NAME, false);
            if (string.IsNullOrWhiteSpace(original_shader_name))
            {
                return null;
            }

            return Shader.Find(original_shader_name);
        }

        public static bool is_any_hypno_material(Material material)
        {
            return !string.IsNullOrWhiteSpace(material.GetTag(TAG_HYPNO_SHADER_TYPE, false));
        }

        /// <summary>
        /// A material can be locked when it carries the hypno type tag and does not already carry
        /// an unlocked-shader name.
        /// </summary>
        public static bool can_lock_shader(Material material)
        {
            if (!is_any_hypno_material(material))
            {
                return false;
            }

            if (is_locked_hypno_material(material))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlocking depends only on resolving the stored original shader; the hypno type tag is
        /// not checked.
        /// </summary>
        public static bool can_unlock_shader(Material material, out Shader original_shader)
        {
            original_shader = try_get_original_shader_of_baked_shader(material);
            if (original_shader == null)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// The type tag is compared with an ordinal, case-sensitive match, so "focus" would not
        /// count. The two methods below follow the same rule.
        /// </summary>
        public static bool is_focus_dlc_material(Material mat)
        {
            return mat.GetTag(TAG_HYPNO_SHADER_TYPE, false).Equals("Focus", StringComparison.Ordinal);
        }

        public static bool is_screenspace_dlc_material(Material mat)
        {
            return mat.GetTag(TAG_HYPNO_SHADER_TYPE, false)
                .Equals("Screenspace", StringComparison.Ordinal);
        }

        public static bool is_base_hypno_material(Material mat)
        {
            return mat.GetTag(TAG_HYPNO_SHADER_TYPE, false).Equals("Base", StringComparison.Ordinal);
        }


        /// <summary>
        /// Removes text from the first start marker up to, but not including, the first end marker,
        /// so the end marker stays in the result. Both searches begin at index 0, so an end marker
        /// that comes before the start marker gives a negative length and an error. On any error
        /// the source is returned unchanged with error set; on success error is null. Example: for
        /// "aSxE b" with markers "S" and "E", start is 1, end is 3 and length is 2, giving "aE b".
        /// </summary>
        public static string try_remove_text_between_text_markers(string source, string start_marker,
            string end_marker, out string error)
        {
            int start_index = source.IndexOf(start_marker);
            int end_index = source.IndexOf(end_marker);

            if (start_index == -1)
            {
                error = $"Could not find the start marker '{start_marker}'";
                return source;
            }

            if (end_index == -1)
            {
                error = $"Could not find the end marker '{end_marker}'";
                return source;
            }

            int length = end_index - start_index;
            if (length < 0)
            {
                error =
                    $"The length of the block that we'd remove is negative: ({length}, between start '{start_marker}' and end '{end_marker}' markers)";
                return source;
            }

            source = source.Remove(start_index, length);
            error = null;
            return source;
        }

        /// <summary>
        /// Detaches a variant from its parent and gives it the parent's unlocked shader; materials
        /// that are not variants return early unchanged. Undo is recorded before the parent link is
        /// cleared, so the detach can be undone. The link is cleared before the hypno check, so a
        /// variant whose parent is not hypno is left detached with its shader unchanged.
        /// </summary>
        public static void convert_variant_to_normal_material(Material mat)
        {
            Material parent_mat = Dynamic_Linking.get_material_variant_parent(mat);
            if (parent_mat == null)
            {
                return;
            }

            Undo.RecordObject(mat, "Flatten Material Variant");

            Dynamic_Linking.set_material_variant_parent(mat, null);

            // we got a parent mat, since its a variant
            // check that we use a hypno shader, otherwise somethings gone wrong and we could mess stuff up by flattening the shader and fucking up the renderqueue and shit
            if (!is_any_hypno_material(parent_mat))
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    "Tried to flatten a material variant where the shader isn't a hypno shader.\nSomething might have gone wrong somewhere else and there may be some weird things going on.\n\nLet us know on support.example",
                    "OK");
                return;
            }

            // State captured before the shader is assigned and put back by
            // UI.restore_material_state_that_reset once the new shader is set.
            var restore = UI.backup_material_state_that_would_be_reset(mat);

            // A locked parent's shader is a generated copy, so the variant gets the original
            // shader named in the parent's tag instead.
            if (is_locked_hypno_material(parent_mat))
            {
                // grab the original shader from the baked shader and put it over
                Shader original = try_get_original_shader_of_baked_shader(parent_mat);
                if (original == null)
                {
                    EditorUtility.DisplayDialog("ObdaRel Hypno",
                        "Tried to flatten a hypno shader material variant whose parent shader was locked, but couldn't find the unlocked version of the parent shader.\nSomething's gone wrong and things may not work properly.\n\nLet us know on support.example",
                        "OK");
                    return;
                }

                mat.shader = original;
            }
            else
            {
                // just replace shader
                mat.shader = parent_mat.shader;
            }

            UI.restore_material_state_that_reset(mat, restore);
        }

        /// <summary>
        /// Logs the material and its asset path so the affected material can be found after a
        /// failed lock.
        /// </summary>
        public static void write_path_to_material_to_console(Material material)
        {
            Debug.Log(material);
            Debug.Log(AssetDatabase.GetAssetPath(material));
        }

        /// <summary>
        /// Returns false after a dialog on any failure, and assigns the new shader only at the very
        /// end. The variant prompt returns before the culture is changed, and every later return
        /// restores it.
        /// </summary>
        internal static bool bake_shader(Material material, MaterialProperty[] props)
        {
            if (Dynamic_Linking.is_material_variant(material))
            {
                if (!EditorUtility.DisplayDialog("ObdaRel Hypno",
                        "Tried to lock a material that's a variant.\nUnity 2022 material variants cannot be locked and must be converted into a normal material.",
                        "Convert to normal material and lock",
                        "Cancel locking"))
                {
                    return false;
                }

                convert_variant_to_normal_material(material);
            }

            // The "F8" formatting below must write '.' as the decimal separator for shader code.
            // Under a culture that uses commas, 0.5 would be written as "0,50000000". The previous
            // culture is restored before every return.
            CultureInfo prev_culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            // Dictionary.Add throws on a duplicate key, so props must hold each property name only
            // once.
            var prop_lut = new Dictionary<string, MaterialProperty>();
            foreach (MaterialProperty prop in props)
            {
                prop_lut.Add(prop.name, prop);
            }

            material.SetOverrideTag(TAG_BAKED_AT_VERSION, Version.CURRENT_SHADER_VERSION.ToString());


            string shader_source = null;

            // Local reader for the include parser. It returns '\0' past the end so scans never
            // index out of range, and because it captures shader_source it sees every
            // reassignment.
            char get_char(int index)
            {
                if (shader_source.Length <= index)
                {
                    return '\0';
                }

                return shader_source[index];
            }

            string shader_path = AssetDatabase.GetAssetPath(material.shader);
            if (shader_path == null)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    $"Couldn't get file path to shader. {pls_report_and_wont_lock}",
                    "OK");
                write_path_to_material_to_console(material);
                CultureInfo.CurrentCulture = prev_culture;
                return false;
            }

            // A read failure is logged and leaves shader_source null, which the next check reports
            // as an error.
            try
            {
                shader_source = File.ReadAllText(shader_path);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            if (shader_source == null)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    "Couldn't read the hypno shader source code at '" + shader_path
                                                                      + $"'. {pls_report_and_wont_lock}", "OK");
                write_path_to_material_to_console(material);
                CultureInfo.CurrentCulture = prev_culture;
                return false;
            }


            shader_source = shader_source.Replace("#pragma skip_optimizations d3d11", "");
            shader_source = shader_source.Replace("#pragma enable_d3d11_debug_symbols", "");

            {
                string remove_start_marker;
                string remove_end_marker;

                // Exactly one stencil block is kept. front_and_back removes the normal block, and
                // any other mode removes the front/back block.
                if ((int)UI.find_prop("_Stencil_Mode", prop_lut).floatValue ==
                    (int)UI.Stencil_Mode.front_and_back)
                {
                    remove_start_marker = "/*STENCIL NORMAL MARKER START*/";
                    remove_end_marker = "/*STENCIL NORMAL MARKER END*/";
                }
                else
                {
                    remove_start_marker = "/*STENCIL FRONT BACK MARKER START*/";
                    remove_end_marker = "/*STENCIL FRONT BACK MARKER END*/";
                }


                shader_source = try_remove_text_between_text_markers(shader_source, remove_start_marker,
                    remove_end_marker, out string err);
                if (err != null)
                {
                    EditorUtility.DisplayDialog("ObdaRel Hypno",
                        $"{err}. {pls_report_and_wont_lock}", "OK");
                    write_path_to_material_to_console(material);
                    CultureInfo.CurrentCulture = prev_culture;
                    return false;
                }
            }

            {
                // The markers for the script compilation error block must be present; if they are
                // missing, the lock is refused.
                shader_source = try_remove_text_between_text_markers(
                    shader_source, "/* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_START */",
                    "/* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_END */", out string err);
                if (err != null)
                {
                    EditorUtility.DisplayDialog("ObdaRel Hypno",
                        $"{err}. {pls_report_and_wont_lock}", "OK");
                    write_path_to_material_to_console(material);
                    CultureInfo.CurrentCulture = prev_culture;
                    return false;
                }
            }

            // remove locked shader markers
            shader_source = shader_source.Replace("/* LOCKED_SHADER_HEADER_BLOCK", "");
            // Deleting both comment tokens turns the text that lay between them into live code in
            // the locked shader.
            shader_source = shader_source.Replace("LOCKED_SHADER_HEADER_BLOCK */", "");

            // inline the source of all our custom includes
            {
                // search_from is where the next search starts. It advances only past includes that are left
                // in place. An inlined include restarts the search at the same spot, so #include
                // lines inside the inserted text are also inlined.
                int search_from = 0;
                while (true)
                {
                    const string include_directive = "#include";
                    int found = shader_source.IndexOf(include_directive, search_from);
                    if (found == -1)
                    {
                        break;
                    }

                    // j skips the whitespace after the directive. get_char returns '\0' at the end
                    // of the source, which is not whitespace, so this loop always stops.
                    int j = found + include_directive.Length;
                    while (true)
                    {
                        char h = get_char(j);
                        if (!char.IsWhiteSpace(h))
                        {
                            break;
                        }

                        j++;
                    }

                    // Anything other than a quote after #include, for example a path in angle
                    // brackets, refuses the lock.
                    if (get_char(j) != '\"')
                    {
                        EditorUtility.DisplayDialog("ObdaRel Hypno",
                            $"Expected a '\"' when parsing #include, got '{get_char(j)}'. Shader will not be locked.\nPlease report this problem on our discord! support.example",
                            "OK");
                        CultureInfo.CurrentCulture = prev_culture;
                        return false;
                    }


                    int incl_at = j + 1;
                    bool hit_newline = false;
                    while (true)
                    {
                        // j is incremented before each read, so the scan starts just after the
                        // opening quote and stops with j on the closing quote.
                        j++;

                        char h = get_char(j);
                        // The end of the source ('\0') counts as a newline too.
                        if (h == '\n' || h == '\0')
                        {
                            EditorUtility.DisplayDialog("ObdaRel Hypno",
                                "Unexpected newline when parsing #include. Shader will not be locked.\nPlease report this problem on our discord! support.example",
                                "OK");
                            hit_newline = true;
                            break;
                        }

                        if (h == '\"')
                        {
                            break;
                        }
                    }

                    if (hit_newline)
                    {
                        CultureInfo.CurrentCulture = prev_culture;
                        return false;
                    }

                    // Example: for '#include "a.h"' at found 0, j skips to the quote at 9, incl_at
                    // is 10 and the closing quote leaves j at 13, so the path is Substring(10, 3),
                    // "a.h".
                    string include_path = shader_source.Substring(incl_at, j - incl_at);

                    // Only paths with this package prefix are inlined. File.ReadAllText resolves
                    // the relative path against the process working directory, and any other
                    // include is left in the source.
                    if (include_path.StartsWith("Packages/gay.shader.hypno"))
                    {
                        // its one of ours

                        string include_source = null;
                        try
                        {
                            include_source = File.ReadAllText(include_path);
                        }
                        catch (Exception e)
                        {
                            Debug.LogException(e);
                        }

                        if (include_source == null)
                        {
                            EditorUtility.DisplayDialog("ObdaRel Hypno",
                                $"Couldn't read file at '{include_path}'. Shader will not be locked.\nPlease report this problem on our discord! support.example",
                                "OK");
                            write_path_to_material_to_console(material);
                            CultureInfo.CurrentCulture = prev_culture;
                            return false;
                        }

                        // remove #include
                        shader_source = shader_source.Remove(found, j - found + 1);

                        // The inlined text begins with a comment naming the file it came from.
                        shader_source = shader_source.Insert(found,
                            "// " + include_path
                                  + "\r\n" + "\r\n"
                                  + include_source);
                        continue;
                    }

                    // A left-in-place include moves the search to its closing quote, so the same
                    // directive is not found again.
                    search_from = j;
                }
            }

            var restore = UI.backup_material_state_that_would_be_reset(material);


            // special dlc animated stuff remapping
            var dlc_ani_properties = new HashSet<string>();

            // Collects the base names of properties whose _ANIMATED toggle is on: "_Foo_ANIMATED"
            // set to true adds "_Foo". Replace removes every occurrence of "_ANIMATED", not just
            // the suffix.
            foreach (MaterialProperty prop in props)
            {
                var prop_name = prop.name;
                if (!prop_name.EndsWith("_ANIMATED"))
                {
                    continue;
                }

                if (!UI.float_prop_to_bool(prop))
                {
                    continue;
                }

                string original_prop_name = prop_name.Replace("_ANIMATED", "");
                dlc_ani_properties.Add(original_prop_name);
            }


            var prop_defines_builder = new StringBuilder();
            foreach (var prop in props)
            {
                // _ANIMATED toggles and _SPS_ properties produce no line at all.
                if (prop.name.EndsWith("_ANIMATED") || prop.name.StartsWith("_SPS_"))
                {
                    // should be exactly what we wanna skip
                    continue;
                }


                // Textures produce only a boolean define: "_MainTex" with a texture assigned gives
                // "#define is_MainTex_set true". This runs before the animated check, so an
                // animated texture still gets only this define.
                if (prop.type == MaterialProperty.PropType.Texture)
                {
                    bool has_tex = prop.textureValue != null;
                    prop_defines_builder.Append("#define is").Append(prop.name).Append("_set ")
                        .Append(has_tex ? "true" : "false")
                        .Append("\r\n");
                    continue;
                }

                // Animated properties stay variable at runtime. They get a uniform declaration
                // such as "float _Speed;" instead of a constant, so animations can still drive
                // them.
                if (dlc_ani_properties.Contains(prop.name))
                {
                    // is an ani prop
                    string use_name = prop.name;

                    // override is on- materialize and replace prop-
                    // define the property instead
                    switch (prop.type)
                    {
                        case MaterialProperty.PropType.Color:
                            prop_defines_builder.Append("float4 ").Append(use_name).Append(";");
                            break;
                        case MaterialProperty.PropType.Vector:
                            prop_defines_builder.Append("float4 ").Append(use_name).Append(";");
                            break;
                        case MaterialProperty.PropType.Float:
                            prop_defines_builder.Append("float ").Append(use_name).Append(";");
                            break;
                        case MaterialProperty.PropType.Range:
                            prop_defines_builder.Append("float ").Append(use_name).Append(";");
                            break;
                        case MaterialProperty.PropType.Texture:
                            break;
                        default:
                            break;
                    }

                    prop_defines_builder.Append("\r\n");

                    continue;
                }


                // doesn't define _ANIMATED, just convert to static properties

                prop_defines_builder.Append("#define ").Append(prop.name).Append(" ");
                // Every other property becomes a constant: a Float of 0.5 gives "#define _Foo
                // 0.50000000". Types with no case here leave the define without a value.
                switch (prop.type)
                {
                    case MaterialProperty.PropType.Color:
                    {
                        Color col;
                        if ((prop.flags & MaterialProperty.PropFlags.HDR) != 0)
                        {
                            // HDR colors are used as they are
                            col = prop.colorValue;
                        }
                        else
                        {
                            // must convert sRGB into linear!
                            col = prop.colorValue.linear;
                        }

                        // F8 writes eight decimals, so 1 becomes "1.00000000" and any precision
                        // beyond that is dropped.
                        prop_defines_builder.Append("float4(")
                            .Append(col.r.ToString("F8")).Append(", ")
                            .Append(col.g.ToString("F8")).Append(", ")
                            .Append(col.b.ToString("F8")).Append(", ")
                            .Append(col.a.ToString("F8")).Append(")");
                        break;
                    }
                    case MaterialProperty.PropType.Vector:
                        prop_defines_builder.Append("float4(")
                            .Append(prop.vectorValue.x.ToString("F8")).Append(", ")
                            .Append(prop.vectorValue.y.ToString("F8")).Append(", ")
                            .Append(prop.vectorValue.z.ToString("F8")).Append(", ")
                            .Append(prop.vectorValue.w.ToString("F8")).Append(")");
                        break;
                    case MaterialProperty.PropType.Float:
                        prop_defines_builder.Append(prop.floatValue.ToString("F8"));
                        break;
                    case MaterialProperty.PropType.Range:
                        prop_defines_builder.Append(prop.floatValue.ToString("F8"));
                        break;
                    case MaterialProperty.PropType.Texture:
                        break;
                    default:
                        break;
                }

                prop_defines_builder.Append("\r\n");
            }

            bool is_screenspace = is_screenspace_dlc_material(material);
            bool is_focus = is_focus_dlc_material(material);

            Interpolator_Optimizer_Result optimizer_result = figure_out_used_interpolators(
                prop_lut, props, out bool did_error, is_screenspace, is_focus);


            // The dialog for this error was already shown inside figure_out_used_interpolators.
            if (did_error)
            {
                CultureInfo.CurrentCulture = prev_culture;
                return false;
            }

            // Only uses_uv indices 0 through 7 are turned into defines.
            if (optimizer_result.uses_uv[0])
            {
                prop_defines_builder.Append("#define OPT_USES_UV0\r\n");
            }

            if (optimizer_result.uses_uv[1])
            {
                prop_defines_builder.Append("#define OPT_USES_UV1\r\n");
            }

            if (optimizer_result.uses_uv[2])
            {
                prop_defines_builder.Append("#define OPT_USES_UV2\r\n");
            }

            if (optimizer_result.uses_uv[3])
            {
                prop_defines_builder.Append("#define OPT_USES_UV3\r\n");
            }

            if (optimizer_result.uses_uv[4])
            {
                prop_defines_builder.Append("#define OPT_USES_UV4\r\n");
            }

            if (optimizer_result.uses_uv[5])
            {
                prop_defines_builder.Append("#define OPT_USES_UV5\r\n");
            }

            if (optimizer_result.uses_uv[6])
            {
                prop_defines_builder.Append("#define OPT_USES_UV6\r\n");
            }

            if (optimizer_result.uses_uv[7])
            {
                prop_defines_builder.Append("#define OPT_USES_UV7\r\n");
            }

            if (optimizer_result.uses_lighting_interpolators)
            {
                prop_defines_builder.Append("#define OPT_USES_LIGHTING_INTERPOLATORS\r\n");
            }

            if (optimizer_result.uses_world_normal)
            {
                prop_defines_builder.Append("#define OPT_USES_WORLD_NORMAL\r\n");
            }

            if (optimizer_result.uses_world_pos)
            {
                prop_defines_builder.Append("#define OPT_USES_WORLD_POS\r\n");
            }


            string prop_defines = prop_defines_builder.ToString();
            prop_defines_builder.Clear();


            // Every occurrence of the marker is replaced with the whole define block, so each
            // place in the source that holds it gets its own copy. Each loop pass removes one
            // occurrence and rescans from the start.
            const string inject_properties_marker = "#define NOT_BAKED";

            while (true)
            {
                int idx = shader_source.IndexOf(inject_properties_marker);
                if (idx < 0)
                {
                    break;
                }

                shader_source = shader_source.Remove(idx, inject_properties_marker.Length);
                shader_source = shader_source.Insert(idx, prop_defines);
                idx += prop_defines.Length;
            }


            // change the shader's internal name
            string original_shader_name = material.shader.name;
            // The locked shader is written to a "Locked Shaders" folder inside the folder of the
            // material asset.
            string locked_shader_directory = Path.GetDirectoryName(AssetDatabase.GetAssetPath(material));
            locked_shader_directory = Path.Combine(locked_shader_directory, "Locked Shaders");


            // The timestamp goes down to ten-thousandths of a second, so each bake gets its own
            // file and shader name. Underscores replace colons, which are not allowed in Windows
            // file names.
            string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss_ffff");

            // Unity leaves shaders under the "Hidden/" prefix out of the shader selection menu.
            string locked_name = $"Hidden/{original_shader_name}.{timestamp}";


            // the locked shaders will be placed in a folder next to the baked material
            string locked_shader_path =
                Path.Combine(locked_shader_directory, "Hypno v3." + timestamp + ".shader");

            try
            {
                Directory.CreateDirectory(locked_shader_directory);
            }
            catch (Exception e)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    $"Failed to create locked shader directory '{locked_shader_directory}'. {pls_report_and_wont_lock}",
                    "OK");
                write_path_to_material_to_console(material);
                // e.g. couldn't find path??
                Debug.LogException(e);
                CultureInfo.CurrentCulture = prev_culture;
                return false;
            }

            // Shader.Find below looks up locked_name, so this replacement must match the source's
            // Shader declaration exactly.
            shader_source = shader_source.Replace("Shader \"" + original_shader_name + "\"",
                "Shader \"" + locked_name + "\"");
            try
            {
                File.WriteAllText(locked_shader_path, shader_source);
            }
            catch (Exception e)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    $"Failed to write to file at '{locked_shader_path}'. {pls_report_and_wont_lock}",
                    "OK");
                Debug.LogException(e);
                write_path_to_material_to_console(material);
                CultureInfo.CurrentCulture = prev_culture;
                return false;
            }

            // The file must be imported before Shader.Find can find it by its declared name.
            AssetDatabase.ImportAsset(locked_shader_path);
            Shader new_shader = Shader.Find(locked_name);

            if (new_shader == null)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    $"Could not find locked shader asset. {pls_report_and_wont_lock}",
                    "OK");
                Debug.Log(locked_name);
                Debug.Log(locked_shader_path);
                CultureInfo.CurrentCulture = prev_culture;
                write_path_to_material_to_console(material);
                return false;
            }

            material.shader = new_shader;

            UI.restore_material_state_that_reset(material, restore);

            // remember the original shader name
            material.SetOverrideTag(TAG_UNLOCKED_SHADER_NAME, original_shader_name);

            // The previous fallback value is stored before being overridden, so try_unlock_shader
            // can put it back.
            if (is_screenspace || is_focus)
            {
                // for now we wanna disable VRCFallback, since i think it fucks up stencilling.

                string original_vrcfallback = material.GetTag(TAG_VRC_FALLBACK, false);
                material.SetOverrideTag(TAG_VRC_FALLBACK_BACKUP, original_vrcfallback);

                material.SetOverrideTag(TAG_VRC_FALLBACK, "Hidden");
            }

            // disable all shader keywords, kinda jank tho
            foreach (var kw in material.shaderKeywords)
            {
                // Every keyword on the material is disabled, so a locked material carries none.
                material.DisableKeyword(kw);
            }


            CultureInfo.CurrentCulture = prev_culture;


            return true;
        }

        /// <summary>
        /// Returns false only when the locked shader has no asset path. Otherwise it restores the
        /// original shader and state, clears the lock tag, and deletes the generated file when
        /// dependants is 1 or less. For example, when dependants is 2 the file is kept.
        /// </summary>
        public static bool try_unlock_shader(Material material, Shader original_shader, int dependants)
        {
            string pls_report =
                "\n\nPlease report this on support.example.\n\nThe material will not be unlocked.";


            string locked_shader_file_path = AssetDatabase.GetAssetPath(material.shader);
            if (string.IsNullOrWhiteSpace(locked_shader_file_path))
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno",
                    $"Failed to find the file path to the locked shader file. {pls_report}",
                    "OK");

                return false;
            }


            var restore = UI.backup_material_state_that_would_be_reset(material);


            material.shader = original_shader;
            UI.restore_material_state_that_reset(material, restore);

            bool is_screenspace = is_screenspace_dlc_material(material);
            bool is_focus = is_focus_dlc_material(material);

            if (is_screenspace || is_focus)
            {
                // The backup is restored and then blanked. A material with no stored backup ends
                // up with a blank fallback tag.
                string original_vrcfallback = material.GetTag(TAG_VRC_FALLBACK_BACKUP, false);
                material.SetOverrideTag(TAG_VRC_FALLBACK, original_vrcfallback);
                material.SetOverrideTag(TAG_VRC_FALLBACK_BACKUP, "");


                Debug.Log("VRCFallback_Backup: " + material.GetTag(TAG_VRC_FALLBACK_BACKUP, false));
                Debug.Log("VRCFallback: " + material.GetTag(TAG_VRC_FALLBACK, false));
            }

            // Blanking this tag makes is_locked_hypno_material return false from now on.
            material.SetOverrideTag(TAG_UNLOCKED_SHADER_NAME, "");

            // delete file only if only one material was using it.
            if (dependants <= 1)
            {
                // only delete if we found the path
                if (locked_shader_file_path != null)
                {
                    AssetDatabase.DeleteAsset(locked_shader_file_path);
                }
            }

            return true;
        }

        /// <summary>
        /// The base license is always required. Each DLC license is checked once, and only if some
        /// material is of that kind. The method returns false at the first check that fails.
        /// </summary>
        public static bool auth_can_upload(List<Material> materials)
        {
            if (!Base_License.can_upload())
            {
                return false;
            }

            bool got_focus_lic = false;
            bool got_screenspace_lic = false;

            foreach (var m in materials)
            {
                if (is_focus_dlc_material(m) && !got_focus_lic)
                {
                    if (!Focus_DLC_License.can_upload())
                    {
                        return false;
                    }

                    got_focus_lic = true;
                }

                if (is_screenspace_dlc_material(m) && !got_screenspace_lic)
                {
                    if (!Screenspace_DLC_License.can_upload())
                    {
                        return false;
                    }

                    got_screenspace_lic = true;
                }
            }

            return true;
        }

        /// <summary>
        /// originals runs in parallel with mats, so originals[i] must be the unlocked shader for
        /// mats[i]. An empty list returns true without any license check. The method stops at the
        /// first failure, and materials before it stay unlocked.
        /// </summary>
        public static bool unlock_material_list(List<Material> mats, List<Shader> originals)
        {
            if (mats.Count <= 0)
            {
                return true;
            }

            if (!auth_can_upload(mats))
            {
                return false;
            }

            // Every material asset in the project is loaded once, then searched again for each
            // entry to count how many share its locked shader.
            var material_guids = AssetDatabase.FindAssets("t:Material");
            var all_materials = new List<Material>();
            for (int i = 0; i < material_guids.Length; i++)
            {
                var guid = material_guids[i];
                var mat = (Material)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(guid),
                    typeof(Material));
                all_materials.Add(mat);
            }

            for (int i = 0; i < mats.Count; i++)
            {
                // Example: for the first of four materials, progress is (0 + 1) / 4 = 0.25.
                float progress = (i + 1f) / mats.Count;
                var mat = mats[i];

                EditorUtility.DisplayProgressBar("ObdaRel Hypno",
                    $"Unlocking shader {i + 1}/{mats.Count}", progress);

                // The count includes the material itself and runs before it is unlocked. If two
                // listed materials share one locked shader, the first sees 2 and keeps the file.
                // The second then sees 1, because the first already uses its original shader, and
                // deletes the file.
                int count = 0;
                foreach (var f in all_materials)
                {
                    if (f.shader == mat.shader)
                    {
                        count++;
                    }
                }


                if (!try_unlock_shader(mat, originals[i], count))
                {
                    // try unlock already displays error message.
                    // thats why we dont display more error here
                    EditorUtility.ClearProgressBar();
                    return false;
                }
            }

            EditorUtility.ClearProgressBar();
            return true;
        }

        /// <summary>
        /// All variants are converted after a single confirmation, before any baking, and
        /// cancelling changes nothing. Baking stops at the first failure, and earlier materials
        /// stay locked.
        /// </summary>
        public static bool lock_material_list(List<Material> materials_for_baking)
        {
            if (materials_for_baking.Count <= 0)
            {
                return true;
            }


            if (!auth_can_upload(materials_for_baking))
            {
                return false;
            }

            List<Material> variants = new List<Material>();
            for (int i = 0; i < materials_for_baking.Count; i++)
            {
                Material mat = materials_for_baking[i];
                if (Dynamic_Linking.is_material_variant(mat))
                {
                    variants.Add(mat);
                }
            }

            if (variants.Count > 0)
            {
                if (!EditorUtility.DisplayDialog("ObdaRel Hypno",
                        $"Found {variants.Count} materials that are Unity 2022 material variants.\nMaterial variants must be converted into normal materials before being locked.",
                        "Convert to normal material and lock",
                        "Cancel locking"))
                {
                    return false;
                }

                // convert all the variants to normal materails
                foreach (var v_mat in variants)
                {
                    convert_variant_to_normal_material(v_mat);
                }
            }


            for (int i = 0; i < materials_for_baking.Count; i++)
            {
                float progress = (i + 1f) / materials_for_baking.Count;
                var mat = materials_for_baking[i];

                EditorUtility.DisplayProgressBar("ObdaRel Hypno",
                    $"Locking shader {i + 1}/{materials_for_baking.Count}", progress);

                // Properties are fetched for this one material, because bake_shader reads values
                // for a single material.
                MaterialProperty[] hypno_mat_props = MaterialEditor.GetMaterialProperties(new UnityEngine.Object[] { mat });

                if (!bake_shader(mat, hypno_mat_props))
                {
                    EditorUtility.ClearProgressBar();
                    return false;
                }
            }

            EditorUtility.ClearProgressBar();
            return true;
        }

        /// <summary>
        /// Whether a material is locked depends only on the unlocked-shader-name tag.
        /// </summary>
        public static bool is_locked_hypno_material(Material mat)
        {
            var original_shader_name = mat.GetTag(TAG_UNLOCKED_SHADER_NAME, false);
            if (string.IsNullOrWhiteSpace(original_shader_name))
            {
                return false;
            }


            return true;
        }
    }
}
