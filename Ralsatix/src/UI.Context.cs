using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// The shaders of the three packages. A property that none of them declares is a custom
        /// property of the material's shader.
        /// </summary>
        public static string[] PACKAGE_SHADER_NAMES = {
            ".ObdaRel/Hypno Shader 3", ".ObdaRel/Hypno Focus Shader 3", ".ObdaRel/Hypno Screenspace Shader 3"
        };

        /// <summary>
        /// The last context given out by get_context. It belongs to the editor and variant stored
        /// in it and to the shader its materials had, and is dropped by invalidate_context_cache.
        /// </summary>
        static Editor_Context cached_context;
        static Shader cached_context_shader;

        static MethodInfo suite_editor_gui_method;
        /// <summary>
        /// The suite editor is looked for once per start-up (Editor_Hooks clears this).
        /// </summary>
        internal static bool searched_suite_editor;

        /// <summary>
        /// The context of this editor and variant, built again when either differs from the cached
        /// one or the cache was invalidated. A changed shader (locked, unlocked or switched
        /// elsewhere) has other properties, so it also builds again.
        /// </summary>
        public static Editor_Context get_context(MaterialEditor editor, MaterialProperty[] props, Shader_Variant variant) {
            var shader = editor.targets.Length > 0 ? (editor.targets[0] as Material)?.shader : null;
            if (cached_context == null || cached_context.editor != editor || cached_context.variant != variant || cached_context_shader != shader) {
                cached_context = build_context(editor, props, variant);
                cached_context_shader = shader;
            }
            return cached_context;
        }

        /// <summary>
        /// A new context read from the editor's materials. It also makes sure the styles exist,
        /// since every context is built to draw with.
        /// </summary>
        public static Editor_Context build_context(MaterialEditor editor, MaterialProperty[] props, Shader_Variant variant) {
            init_styles();
            var ctx = new Editor_Context();
            ctx.editor = editor;
            ctx.props = props;
            ctx.variant = variant;
            ctx.prop_lut = new Dictionary<string, MaterialProperty>();
            foreach (var prop in props) {
                ctx.prop_lut[prop.name] = prop;
            }

            var targets = editor.targets;
            ctx.single_material = targets.Length > 0 ? targets[0] as Material : null;
            ctx.is_multi_editing = targets.Length > 1;
            ctx.is_baked = material_targets(ctx).Any(Baker.is_locked_hypno_material);
            ctx.can_edit = !ctx.is_baked;

            var rendering_mode = ctx.find_prop("_RenderingMode", true);
            ctx.mode = rendering_mode == null ? Rendering_Mode.opaque : (Rendering_Mode)(int)rendering_mode.floatValue;
            ctx.prop_uv_center_advanced_mode = ctx.find_prop("_UVCenter_AdvancedMode_Enabled", true);
            ctx.prop_perceptual_color_shift = ctx.find_prop("_Advanced_PerceptualColorShift_Enabled", true);

            var package_shaders = PACKAGE_SHADER_NAMES.Select(Shader.Find).Where(s => s != null).ToList();
            ctx.custom_properties = props.Where(p => !package_shaders.Any(s => s.FindPropertyIndex(p.name) >= 0)).ToList();
            return ctx;
        }

        /// <summary>
        /// Drops the cached context and the remembered material keywords, so the next draw reads
        /// everything again.
        /// </summary>
        public static void invalidate_context_cache() {
            cached_context = null;
            Array.Clear(context_cache, 0, context_cache.Length);
        }

        /// <summary>
        /// An undo can change any value or the shader, so the context is built again.
        /// </summary>
        public static void on_undo() {
            invalidate_context_cache();
        }

        public static IEnumerable<Material> material_targets(Editor_Context ctx) {
            return ctx.editor.targets.OfType<Material>();
        }

        /// <summary>
        /// Bundled preset materials are shown as a notice with a button to edit them anyway,
        /// instead of the inspector. Returns true when the notice was drawn.
        /// </summary>
        public static bool handle_preset_material(Editor_Context ctx) {
            if (edit_presets_anyway || !material_targets(ctx).Any(m => PRESET_MATERIAL_GUIDS.Contains(lookup_material_guid(m)))) {
                return false;
            }
            begin_group();
            EditorGUILayout.LabelField("This is a bundled preset material.", bold_warn_label);
            EditorGUILayout.LabelField("Changes to it are lost when the package is updated. Please duplicate it (Ctrl+D) and edit the copy instead.", wrap_label);
            if (indented_button("Edit Preset Anyway")) {
                edit_presets_anyway = true;
            }
            end_group();
            return true;
        }

        /// <summary>
        /// Draws the lighting part with the suite editor, an optional editor from outside this
        /// package: a static editor_gui(Editor_Context) on a type named Suite_Editor. Returns
        /// false when there is none.
        /// </summary>
        public static bool load_suite_editor_gui(Editor_Context ctx) {
            if (!searched_suite_editor) {
                searched_suite_editor = true;
                suite_editor_gui_method = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => t.Name == "Suite_Editor")
                    .Select(t => t.GetMethod("editor_gui", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(Editor_Context) }, null))
                    .FirstOrDefault(m => m != null);
            }
            if (suite_editor_gui_method == null) {
                return false;
            }
            suite_editor_gui_method.Invoke(null, new object[] { ctx });
            return true;
        }
    }
}
