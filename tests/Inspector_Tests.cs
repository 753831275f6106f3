/*
 * Draws the material inspector's sections and helpers into text through Gui_Engine, then checks
 * which lines appear and which values reach the materials. Every test starts with fresh, which
 * opens a new project and clears the Gui_Engine owners and the static foldout and copy-buffer
 * state that UI keeps between draws. A drawn foldout heading reads "> Title", a toggle "[ ] Label"
 * and a field "Label: value", and count and has match these by line prefix. Each test draws before
 * it clicks, picks or sets a field, since those act on drawn controls.
 */
using System;
using System.IO;
using System.Linq;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using Ctx = Ralsatix.Editor_Context;

namespace Tests {
    /// <summary>
    /// The material inspector behind its licence check: contexts from get_context over a
    /// MaterialEditor as the host builds one, the sections and helpers drawn through Gui_Engine.
    /// </summary>
    public class Inspector_Tests {
        /// <summary>
        /// Shader names by variant; Hooks_Tests takes BASE through a static using.
        /// </summary>
        public const string BASE = ".ObdaRel/Hypno Shader 3", FOCUS = ".ObdaRel/Hypno Focus Shader 3", SCREENSPACE = ".ObdaRel/Hypno Screenspace Shader 3";

        /// <summary>A fresh project, every foldout closed, no copy buffer, and materials on `shader` named A, B...</summary>
        internal static Material[] fresh(string shader, int count = 1) {
            Editor_Project.open();
            // These owners hold separate Gui_Engine state for drawings made under those names, and
            // UI's static foldout states and copy buffers would otherwise carry over from an
            // earlier test.
            foreach (var owner in new[] { "inspector", "second", "custom" }) Gui_Engine.forget(owner);
            UI.foldout_states.Clear();
            UI.copy_buffers.Clear();
            // Materials are named by letter from 'A', so a count of 2 gives Assets/A.mat and
            // Assets/B.mat.
            return Enumerable.Range(0, count).Select(i => Host.create_material($"Assets/{(char)('A' + i)}.mat", shader)).ToArray();
        }

        /// <summary>
        /// The 4000-pixel-tall area leaves room for every opened section, and the owner keeps
        /// separate drawings apart, such as two spiral slots.
        /// </summary>
        internal static string draw(Action on_gui, string owner = "inspector") => Gui_Engine.draw(owner, new Rect(0, 0, 500, 4000), on_gui);

        /// <summary>Whether a drawn line, without its indent, starts with `start`.</summary>
        internal static int count(string text, string start) => text.Split('\n').Count(l => l.TrimStart().StartsWith(start));
        internal static bool has(string text, string start) => count(text, start) > 0;

        /// <summary>The section foldouts that shader_editor draws behind its licence check, with the same arguments.</summary>
        static void sections(Ctx ctx) {
            // Quick Setup, Lighting and Fallback belong only to the normal variant, and Focus and
            // Screenspace only to theirs; the other sections draw for all three.
            bool hypno = ctx.variant == Shader_Variant.normal;
            if (hypno) UI.foldout("Quick Setup", Foldout_Style.big, Docs.QUICK_SETUP, ctx, UI.quick_setup_ui);
            if (ctx.variant == Shader_Variant.focus) UI.foldout("Focus", Foldout_Style.big, Docs.FOCUS, ctx, UI.ui_focus, null, null, null, null, null, "_Focus", "focus");
            if (ctx.variant == Shader_Variant.screenspace) UI.foldout("Screenspace", Foldout_Style.big, Docs.SCREENSPACE, ctx, UI.ui_screenspace, null, null, null, null, null, "_Screenspace", "screenspace");
            UI.foldout("Spirals", Foldout_Style.big, Docs.SPIRALS, ctx, UI.ui_spirals, UI.emoji_spiral);
            UI.foldout("Decal Textures", Foldout_Style.big, Docs.DECAL_TEXTURES, ctx, UI.ui_decals, UI.emoji_pencil, null, null, null, null, "_Decal", "decals");
            UI.foldout("Vignettes", Foldout_Style.big, Docs.VIGNETTES, ctx, UI.ui_vignettes, UI.emoji_moon, null, null, null, null, "_Vignette", "vignettes");
            UI.foldout("Overlay Textures", Foldout_Style.big, Docs.OVERLAY_TEXTURES, ctx, UI.ui_overlays, UI.emoji_pencil, null, null, null, null, "_Overlay", "overlays");
            // Lighting is the one section passed a material property, _Lighting_Enabled, in that
            // argument slot.
            if (hypno) UI.foldout("Lighting", Foldout_Style.big, Docs.LIGHTING, ctx, UI.ui_lighting, null, null, null, null, ctx.find_prop("_Lighting_Enabled"), "_Lighting", "lighting");
            UI.foldout("Special Effects", Foldout_Style.big, Docs.SPECIAL_FX, ctx, UI.ui_special_fx, null, null, null, null, null, "_SpecialFX", "special fx");
            if (hypno) UI.foldout("Fallback", Foldout_Style.big, Docs.FALLBACK, ctx, UI.ui_other_shader);
            UI.foldout("Rendering & Advanced", Foldout_Style.big, Docs.RENDERING, ctx, UI.ui_hypno_rendering);
            UI.foldout("Custom Properties", Foldout_Style.big, Docs.none, ctx, UI.ui_custom_properties);
        }

        /// <summary>Draws the sections of a material of `shader`, opens every one and returns what they show.</summary>
        static string open_sections(string shader, Shader_Variant variant, params string[] titles) {
            var ctx = Editor_Project.context(variant, fresh(shader));
            var closed = draw(() => sections(ctx));
            foreach (var t in titles) {
                // Each title must first draw closed as "> Title" before a click opens it; the
                // second drawing returns the opened contents.
                Assert.Contains("> " + t + "\n", closed);
                Assert.True(Gui_Engine.click(t), t);
            }
            return draw(() => sections(ctx));
        }

        [Fact]
        public void every_section_draws_for_its_shader() {
            var text = open_sections(BASE, Shader_Variant.normal, "Quick Setup", "Spirals", "Decal Textures", "Vignettes",
                "Overlay Textures", "Lighting", "Special Effects", "Fallback", "Rendering & Advanced", "Custom Properties");
            foreach (var kind in new[] { "Simple", "Log", "Polar" })
                for (int i = 1; i <= 3; i++) Assert.Contains($"> {kind} Spiral {i}\n", text);
            foreach (var body in new[] { "Eye Count: <", "Decal 1 Tint:", "Vignette 1 Radius: 1", "Overlay 1 Opacity: 1", "Surface Properties",
                                         "Matcap 1 Intensity: 1", "Shader: <Standard>", "[ ] Perceptual Color Shifting" })
                Assert.True(has(text, body), body);
            // No heading belonging only to the other variants appears for the normal one.
            Assert.False(has(text, "Focus") || has(text, "> Screenspace"));

            text = open_sections(FOCUS, Shader_Variant.focus, "Focus", "Spirals");
            Assert.True(has(text, "Focus Size: 1") && has(text, "> Polar Spiral 3"));
            // The focus variant has its Focus section and all spiral slots but none of the
            // normal-only sections.
            Assert.False(has(text, "> Quick Setup") || has(text, "> Lighting") || has(text, "> Fallback"));

            text = open_sections(SCREENSPACE, Shader_Variant.screenspace, "Screenspace");
            Assert.True(has(text, "Range: 2") && has(text, "[ ] Hide Hypno (Animated)"));
        }

        [Fact]
        public void edits_reach_every_selected_material() {
            // The two materials differ in speed, 1 and 4, so the shared field shows the
            // mixed-value dash.
            var mats = fresh(BASE, 2);
            var iris = AssetDatabase.LoadAssetAtPath<Texture2D>("Assets/Iris.png");
            mats[1].SetFloat("_Simple_1_Speed", 4);
            var ctx = Editor_Project.context(Shader_Variant.normal, mats);
            // The panel's foldout is opened in advance so its fields draw on the first pass.
            UI.foldout_states["Simple Spiral 1"] = new UI.Foldout_State { expected_state = true };
            Action gui = () => UI.simple_spiral("_Simple_1", "Simple Spiral 1", ctx);
            Assert.True(has(draw(gui), "Speed: —"));

            Assert.True(Gui_Engine.set_field("Speed", "3"));
            Assert.True(Gui_Engine.click("Sidewards Gradient"));
            Assert.True(Gui_Engine.pick("Blend Mode", "Multiply"));
            // A texture field takes an asset path and assigns the loaded texture to every selected
            // material.
            Assert.True(Gui_Engine.set_field("Color Gradient", "Assets/Iris.png"));
            foreach (var m in mats) {
                Assert.Equal(3, m.GetFloat("_Simple_1_Speed"));
                Assert.Equal(1, m.GetFloat("_Simple_1_SidewardsGradient"));
                // The float stored for a blend mode is the entry of BLEND_MODE_VALUES at the same
                // index as its name in BLEND_MODE_NAMES.
                Assert.Equal(UI.BLEND_MODE_VALUES[Array.IndexOf(UI.BLEND_MODE_NAMES, "Multiply")], m.GetFloat("_Simple_1_Blend"));
                Assert.Same(iris, m.GetTexture("_Simple_1_Texture"));
            }
            // After the edit both materials agree, so the field shows 3 instead of the dash.
            Assert.True(has(draw(gui), "Speed: 3"));
        }

        [Fact]
        public void spiral_panels_show_the_fields_of_their_settings() {
            var m = fresh(BASE)[0];
            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            // Opening these keys in advance shows the spiral panels and their shape and advanced
            // sub-foldouts on the first drawing; a sub-foldout's key is the prefix plus a suffix.
            foreach (var key in new[] { "Simple Spiral 1", "_Simple_1 shape", "Log Spiral 1", "_Log_1 shape", "Polar Spiral 1", "_Polar_1 advanced" })
                UI.foldout_states[key] = new UI.Foldout_State { expected_state = true };
            Action simple = () => UI.simple_spiral("_Simple_1", "Simple Spiral 1", ctx), log = () => UI.log_spiral("_Log_1", "Log Spiral 1", ctx);
            draw(simple);
            (string entry, string shown, string hidden)[] shapes = {
                ("Polygon", "Side Count:", "Start:"), ("Line Segment", "End:", "Side Count:"), ("Spiral", "Size:", "Start:"),
                ("Rounded Square", "Rounding:", "Size:"), ("Heart", "Shape:", "Rounding:"),
            };
            foreach (var (entry, shown, hidden) in shapes) {
                Assert.True(Gui_Engine.pick("Shape", entry));
                var text = draw(simple);
                // One Size: line is drawn whatever the shape, so a shape with its own Size: field
                // shows two and one without shows one; other labels count 1 when shown and 0 when
                // hidden.
                Assert.True(count(text, shown) == (shown == "Size:" ? 2 : 1) && count(text, hidden) == (hidden == "Size:" ? 1 : 0), entry);
            }
            draw(log);
            Assert.True(Gui_Engine.pick("Shape", "Rounded Square"));
            Assert.True(has(draw(log), "Rounding:"));
            // Picking Square stores 2 in _Log_1_Shape and removes the Rounding field that Rounded
            // Square showed.
            Assert.True(Gui_Engine.pick("Shape", "Square"));
            Assert.Equal(2, m.GetFloat("_Log_1_Shape"));
            Assert.False(has(draw(log), "Rounding:"));

            Assert.True(has(draw(simple), "Spin:"));
            // Turning on Sidewards Gradient hides Spin.
            Gui_Engine.click("Sidewards Gradient");
            Assert.False(has(draw(simple), "Spin:"));

            Action polar = () => UI.polar_spiral("_Polar_1", "Polar Spiral 1", ctx);
            Assert.False(has(draw(polar), "Legacy Size:"));
            // Legacy Size appears only with Legacy Mode on.
            Assert.True(Gui_Engine.click("Legacy Mode"));
            Assert.True(has(draw(polar), "Legacy Size:"));
        }

        [Fact]
        public void foldouts_keep_state_toggle_and_copy_paste_reset() {
            var m = fresh(BASE)[0];
            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            Action one = () => UI.simple_spiral("_Simple_1", "Simple Spiral 1", ctx), two = () => UI.simple_spiral("_Simple_2", "Simple Spiral 2", ctx);
            Assert.False(has(draw(one), "Speed:"));
            // The open state is kept in UI.foldout_states under the label, so the panel stays open
            // over later drawings.
            Assert.True(Gui_Engine.click("Simple Spiral 1"));
            Assert.True(has(draw(one), "Speed: 1"));
            Assert.True(has(draw(one), "Speed: 1"));

            // The header's enable toggle writes 1 to _Simple_1_Enabled.
            Assert.True(Gui_Engine.click("Enable Simple Spiral 1"));
            Assert.Equal(1, m.GetFloat("_Simple_1_Enabled"));

            // With no copy buffer yet, clicking Paste fails.
            Assert.False(Gui_Engine.click("Paste"));
            Gui_Engine.set_field("Speed", "5");
            Assert.True(Gui_Engine.click("Copy"));
            Gui_Engine.set_field("Speed", "7");
            Gui_Engine.set_field("Color Gradient", "Assets/Iris.png");
            // The copy holds the slot's properties as they were, speed 5 and no texture, so
            // pasting undoes both later edits.
            Assert.True(Gui_Engine.click("Paste"));
            Assert.Equal(5, m.GetFloat("_Simple_1_Speed"));
            Assert.Null(m.GetTexture("_Simple_1_Texture"));
            // the copy is kept per label, so the second slot takes it under its own prefix
            draw(two, "second");
            // Pasting into slot 2 also writes the enabled value 1 that slot 1 had when copied.
            Assert.True(Gui_Engine.click("Paste"));
            Assert.Equal(5, m.GetFloat("_Simple_2_Speed"));
            Assert.Equal(1, m.GetFloat("_Simple_2_Enabled"));

            draw(one);
            Gui_Engine.set_field("Color Gradient", "Assets/Iris.png");
            Gui_Engine.set_field("Tint", "0,0,0,1");
            // Reset returns each property of the slot to its shader default: speed 1, disabled,
            // white tint, no texture.
            Assert.True(Gui_Engine.click("Reset"));
            Assert.Equal(1, m.GetFloat("_Simple_1_Speed"));
            Assert.Equal(0, m.GetFloat("_Simple_1_Enabled"));
            Assert.Equal(Color.white, m.GetColor("_Simple_1_Color"));
            Assert.Null(m.GetTexture("_Simple_1_Texture"));

            // Depth Testing's reset takes the depth properties, not the blend ones
            m.SetFloat("_Z_Write", 0);
            m.SetFloat("_Blend_Source", (float)BlendMode.SrcAlpha);
            draw(() => UI.ui_hypno_rendering(ctx), "rendering");
            // Z_Write returns to 1 while the blend source set to SrcAlpha stays, so this reset is
            // limited to its own section.
            Assert.True(Gui_Engine.click("Reset", 2)); // Culling, Blending, Depth Testing
            Assert.Equal(1, m.GetFloat("_Z_Write"));
            Assert.Equal((float)BlendMode.SrcAlpha, m.GetFloat("_Blend_Source"));
        }

        [Fact]
        public void render_state_follows_the_rendering_mode() {
            var m = fresh(BASE, 2);
            var f = Host.create_material("Assets/F.mat", FOCUS);
            var s = Host.create_material("Assets/S.mat", SCREENSPACE);
            var ctx = Editor_Project.context(Shader_Variant.normal, m[0]);
            // Sets the context's rendering mode and formats the recommended state as zwrite,
            // ztest, blend source and destination, default queue, queue range and RenderType tag.
            string state(Ctx c, Rendering_Mode mode) {
                c.mode = mode;
                var p = UI.evaluate_recommended_pipeline_state(c);
                return $"{p.zwrite} {p.ztest} {p.blend_src} {p.blend_dst} {p.render_queue_default} {p.render_queue_min}-{p.render_queue_max} {p.render_type_tag}";
            }
            Assert.Equal("True LessEqual One Zero 2000 2000-2449 Opaque", state(ctx, Rendering_Mode.opaque));
            Assert.Equal("True LessEqual One Zero 2450 2450-2999 TransparentCutout", state(ctx, Rendering_Mode.cutout));
            // Dithered transparency gets the same state as cutout.
            Assert.Equal("True LessEqual One Zero 2450 2450-2999 TransparentCutout", state(ctx, Rendering_Mode.dithered_transparency));
            Assert.Equal("False LessEqual SrcAlpha OneMinusSrcAlpha 3000 3000-3999 Transparent", state(ctx, Rendering_Mode.transparent));
            m[0].SetFloat("_TouchReactivity_Compatibility_Enabled", 1);
            // With touch reactivity compatibility on, transparent keeps depth writes.
            Assert.StartsWith("True LessEqual SrcAlpha", state(ctx, Rendering_Mode.transparent));
            m[0].SetFloat("_TouchReactivity_Compatibility_Enabled", 0);

            var focus = Editor_Project.context(Shader_Variant.focus, f);
            f.SetFloat("_FocusAlwaysInFront", 1);
            // With _FocusAlwaysInFront set, opaque focus tests Always and moves to queues
            // 4000-4999, while transparent matches the normal variant.
            Assert.Equal("True Always One Zero 4000 4000-4999 Opaque", state(focus, Rendering_Mode.opaque));
            Assert.Equal("False LessEqual SrcAlpha OneMinusSrcAlpha 3000 3000-3999 Transparent", state(focus, Rendering_Mode.transparent));
            // Screenspace opaque defaults to queue 5000 within 4000-5000 and also tests Always.
            Assert.Equal("True Always One Zero 5000 4000-5000 Opaque", state(Editor_Project.context(Shader_Variant.screenspace, s), Rendering_Mode.opaque));

            // a warning's Fix button applies the recommended value
            m[0].SetFloat("_Z_Write", 0);
            ctx.mode = Rendering_Mode.opaque;
            var z_write = ctx.find_prop("_Z_Write");
            Action gui = () => {
                // handle_warning draws the message with a Fix button and returns true when it is
                // clicked; the handler then writes the recommended value.
                if (UI.handle_warning("ZWrite differs")) z_write.floatValue = UI.evaluate_recommended_pipeline_state(ctx).zwrite ? 1 : 0;
            };
            Assert.Equal("(Warning) ZWrite differs\n  [Fix]\n", draw(gui));
            // Drawing alone changes nothing; only the click writes 1.
            Assert.Equal(0, m[0].GetFloat("_Z_Write"));
            Assert.True(Gui_Engine.click("Fix"));
            Assert.Equal(1, m[0].GetFloat("_Z_Write"));

            // reevaluate writes the state to every selected material
            var both = Editor_Project.context(Shader_Variant.normal, m);
            both.mode = Rendering_Mode.transparent;
            // Every material in the selection gets the transparent state, queue 3000 and the
            // RenderType tag.
            UI.reevaluate_pipeline_state(both);
            foreach (var x in m) {
                Assert.Equal(0, x.GetFloat("_Z_Write"));
                Assert.Equal((float)BlendMode.SrcAlpha, x.GetFloat("_Blend_Source"));
                Assert.Equal((float)BlendMode.OneMinusSrcAlpha, x.GetFloat("_Blend_Destination"));
                Assert.Equal((float)CompareFunction.LessEqual, x.GetFloat("_Z_Test"));
                Assert.Equal(3000, x.renderQueue);
                Assert.Equal("Transparent", x.GetTag("RenderType", false));
            }
        }

        [Fact]
        public void editor_gui_draws_its_parts_and_writes_the_fallback_tag() {
            var mats = fresh(BASE, 2);
            MaterialEditor editor = Editor_Project.context(Shader_Variant.normal, mats).editor;
            Action gui = () => UI.editor_gui(editor, MaterialEditor.GetMaterialProperties(mats));
            var text = draw(gui);
            // editor_gui draws its own parts, the Shader ID and Advanced foldouts among them.
            foreach (var part in new[] { "> Shader ID", "> Advanced", "> Custom Properties", "Surface Properties", "> Clearcoat" })
                Assert.True(has(text, part), part);
            Gui_Engine.click("Shader ID");
            Gui_Engine.click("Advanced");
            Assert.True(has(draw(gui), "[ ] Perceptual Color Shifting"));

            (string popup, string entry, string tag)[] picks = {
                ("Shader", "Unlit", "Unlit"), ("Render Mode", "Transparent", "UnlitTransparent"),
                ("Culling Mode", "DoubleSided", "UnlitTransparentDoubleSided"), ("Shader", "Hidden", "Hidden"),
            };
            // Each pick writes the combined fallback tag to both materials: shader Unlit, then
            // Transparent render mode gives UnlitTransparent, then DoubleSided culling appends
            // DoubleSided; picking Hidden replaces the whole tag.
            foreach (var (popup, entry, tag) in picks) {
                Assert.True(Gui_Engine.pick(popup, entry), entry);
                foreach (var m in mats) Assert.Equal(tag, m.GetTag("VRCFallback", false));
            }
            // With the Hidden fallback the Render Mode popup is no longer drawn.
            Assert.False(has(draw(gui), "Render Mode:"));

            // Custom Properties lists what no package shader declares
            File.WriteAllText("Assets/Custom.shader", "Shader \"Custom/Mine\" {\n Properties {\n  _Mine (\"My Value\", Float) = 2\n  _Simple_1_Speed (\"Speed\", Float) = 1\n }\n SubShader { Pass { } }\n}\n");
            // The shader is imported so that a material can be created on it.
            Host.import("Assets/Custom.shader");
            var c = Host.create_material("Assets/C.mat", "Custom/Mine");
            MaterialEditor custom = Editor_Project.context(Shader_Variant.normal, c).editor;
            draw(() => UI.editor_gui(custom, MaterialEditor.GetMaterialProperties(custom.targets)), "custom");
            Gui_Engine.click("Custom Properties");
            text = draw(() => UI.editor_gui(custom, MaterialEditor.GetMaterialProperties(custom.targets)), "custom");
            // My Value appears at its default 2, while Speed, whose property name a package shader
            // also declares, is left out.
            Assert.True(has(text, "My Value: 2") && !has(text, "Speed:"));
        }

        [Fact]
        public void licence_refusal_leaves_only_its_line() {
            var products = new[] { (BASE, "ObdaRel Hypno Shader 3"), (FOCUS, "ObdaRel Hypno Focus DLC"), (SCREENSPACE, "ObdaRel Hypno Screenspace DLC") };
            fresh(BASE);
            foreach (var (shader, product) in products) {
                Host.create_material($"Assets/{product}.mat", shader);
                Host.select($"Assets/{product}.mat");
                // For each shader the inspector prints only its header and the licence warning
                // naming the product.
                Assert.Equal($"=== Inspector: {product} ===\n(Warning) No licence was verified for {product}.\n", Host.inspector());
            }
        }
    }
}
