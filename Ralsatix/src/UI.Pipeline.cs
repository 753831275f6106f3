using UnityEngine.Rendering;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// The render state that suits the context's rendering mode and variant, using Unity's
        /// standard queues: Geometry 2000, AlphaTest 2450, Transparent 3000, Overlay 4000.
        /// </summary>
        public static Pipeline_State evaluate_recommended_pipeline_state(Editor_Context ctx) {
            bool toggle_on(string name) {
                return float_prop_to_bool(ctx.find_prop(name, true));
            }

            var state = new Pipeline_State {
                zwrite = true, ztest = CompareFunction.LessEqual, blend_src = BlendMode.One, blend_dst = BlendMode.Zero
            };
            switch (ctx.mode) {
                case Rendering_Mode.transparent:
                    // Touch-reactive effects read the depth buffer, so a transparent material must write depth to be seen by them.
                    state.zwrite = toggle_on("_TouchReactivity_Compatibility_Enabled");
                    state.blend_src = BlendMode.SrcAlpha;
                    state.blend_dst = BlendMode.OneMinusSrcAlpha;
                    set_render_queue(ref state, 3000, 3000, 3999, "Transparent");
                    break;
                case Rendering_Mode.cutout:
                case Rendering_Mode.dithered_transparency:
                    set_render_queue(ref state, 2450, 2450, 2999, "TransparentCutout");
                    break;
                default:
                    set_render_queue(ref state, 2000, 2000, 2449, "Opaque");
                    break;
            }

            if (ctx.variant == Shader_Variant.screenspace) {
                // Screenspace covers the whole view, so it ignores depth and draws after everything else.
                state.ztest = CompareFunction.Always;
                set_render_queue(ref state, 5000, 4000, 5000, state.render_type_tag);
            } else if (ctx.variant == Shader_Variant.focus && ctx.mode != Rendering_Mode.transparent && toggle_on("_FocusAlwaysInFront")) {
                // The inspector offers "Draw in front of everything" only outside transparent mode.
                state.ztest = CompareFunction.Always;
                set_render_queue(ref state, 4000, 4000, 4999, state.render_type_tag);
            }
            return state;
        }

        static void set_render_queue(ref Pipeline_State state, int default_queue, int min, int max, string render_type_tag) {
            state.render_queue_default = default_queue;
            state.render_queue_min = state.render_queue_recommended_min = min;
            state.render_queue_max = state.render_queue_recommended_max = max;
            state.render_type_tag = render_type_tag;
        }

        /// <summary>
        /// Writes the recommended render state to every selected material.
        /// </summary>
        public static void reevaluate_pipeline_state(Editor_Context ctx) {
            var state = evaluate_recommended_pipeline_state(ctx);
            void write(string name, float value) {
                var prop = ctx.find_prop(name, true);
                if (prop != null) {
                    prop.floatValue = value;
                    return;
                }
                foreach (var material in material_targets(ctx)) {
                    material.SetFloat(name, value);
                }
            }
            write("_Z_Write", state.zwrite ? 1 : 0);
            write("_Z_Test", (int)state.ztest);
            write("_Blend_Source", (int)state.blend_src);
            write("_Blend_Destination", (int)state.blend_dst);
            foreach (var material in material_targets(ctx)) {
                material.renderQueue = state.render_queue_default;
                material.SetOverrideTag("RenderType", state.render_type_tag);
            }
        }
    }
}
