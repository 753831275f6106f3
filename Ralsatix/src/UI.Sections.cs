using System.Linq;
using UnityEditor;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// The nine spiral panels: three slots of each spiral type, every slot reading the
        /// properties named after its prefix, for example "_Log_2_Speed" for "Log Spiral 2".
        /// </summary>
        public static void ui_spirals(Editor_Context ctx) {
            for (int i = 1; i <= 3; i++) {
                simple_spiral($"_Simple_{i}", $"Simple Spiral {i}", ctx);
            }
            for (int i = 1; i <= 3; i++) {
                log_spiral($"_Log_{i}", $"Log Spiral {i}", ctx);
            }
            for (int i = 1; i <= 3; i++) {
                polar_spiral($"_Polar_{i}", $"Polar Spiral {i}", ctx);
            }
        }

        public static void ui_focus(Editor_Context ctx) => section_properties("_Focus", ctx);
        public static void ui_screenspace(Editor_Context ctx) => section_properties("_Screenspace", ctx);
        public static void ui_decals(Editor_Context ctx) => section_properties("_Decal", ctx);
        public static void ui_vignettes(Editor_Context ctx) => section_properties("_Vignette", ctx);
        public static void ui_overlays(Editor_Context ctx) => section_properties("_Overlay", ctx);
        public static void ui_special_fx(Editor_Context ctx) => section_properties("_SpecialFX", ctx);

        /// <summary>
        /// A Float property whose name ends in one of these is an on/off switch and is drawn as a
        /// toggle, for example "_Decal_1_Enabled" or "_Screenspace_HideHypno_ANIMATED".
        /// </summary>
        static readonly string[] TOGGLE_SUFFIXES = { "_Enabled", "_Show", "_HideHypno", "_ANIMATED" };

        /// <summary>
        /// Draws, in the shader's order and with its display names, every property whose name
        /// starts with prefix + "_". The drawer follows the property type; a Float is a UV source
        /// popup (UV0..UV7) when named "*_UVSource", a toggle when it has a TOGGLE_SUFFIXES ending,
        /// else a float field. Properties marked [HideInInspector] are skipped.
        /// </summary>
        public static void section_properties(string prefix, Editor_Context ctx) {
            foreach (var prop in ctx.props) {
                if (!prop.name.StartsWith(prefix + "_") || (prop.flags & MaterialProperty.PropFlags.HideInInspector) != 0) {
                    continue;
                }
                var label = prop.displayName;
                switch (prop.type) {
                    case MaterialProperty.PropType.Color:   color_property(label, prop, ctx);   break;
                    case MaterialProperty.PropType.Vector:  vector2_property(label, prop, ctx); break;
                    case MaterialProperty.PropType.Range:   range_property(label, prop, ctx);   break;
                    case MaterialProperty.PropType.Texture: texture_property(label, prop, ctx); break;
                    default:
                        if (prop.name.EndsWith("_UVSource")) {
                            popup_property(label, prop, UV_SOURCE_VALUES, UV_SOURCE_NAMES, Data_Kind.none, ctx, Docs.UV_SOURCE);
                        } else if (TOGGLE_SUFFIXES.Any(prop.name.EndsWith)) {
                            toggle_property(label, prop, ctx);
                        } else {
                            float_property(label, prop, ctx);
                        }
                        break;
                }
            }
        }
    }
}
