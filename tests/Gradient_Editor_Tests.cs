/*
 * Drives the gradient editor window end to end. Each test opens a fresh project, binds the editor
 * to a material's gradient slot by clicking Edit Gradient in the drawn slot, then changes keys
 * through Gui_Engine fields and buttons. It then checks the gradient, the material's texture and
 * any files written. The editor keeps its gradient and flags in static fields, which open_editor
 * resets because they outlive a window. Save and load dialogs take their answers from
 * Host.queue_file, and confirmations from Host.queue_dialog, each queued just before the click
 * that asks.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Tests {
    /// <summary>The gradient editor, opened by Edit Gradient beside a simple spiral's texture, behind the licence check.</summary>
    public class Gradient_Editor_Tests {
        /// <summary>
        /// The texture property of the first simple spiral; the slot prefix "_Simple_1" drawn in
        /// open_editor resolves to it, and the window binds to it as target_prop.
        /// </summary>
        const string PROP = "_Simple_1_Texture";
        static readonly Color G = new Color(0, 1, 0), B = new Color(0, 0, 1);

        /// <summary>A fresh project, a material in Assets/Mats with `start` (an asset path) in its gradient slot, the editor opened from the slot.</summary>
        static (Material, Gradient_Editor) open_editor(string start = null) {
            Editor_Project.open();
            (Gradient_Editor.grad, Gradient_Editor.has_been_init, Gradient_Editor.is_unsaved) = (null, false, false);
            (Gradient_Editor.gradient_width, Gradient_Editor.random_colors, Gradient_Editor.rng_type) = (64, 3, 0);
            var m = Host.create_material("Assets/Mats/G.mat", ".ObdaRel/Hypno Shader 3");
            if (start != null) m.SetTexture(PROP, AssetDatabase.LoadAssetAtPath<Texture2D>(start));
            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            // The slot must be drawn through Gui_Engine before its Edit Gradient button can be
            // clicked; the Host.draw that follows renders the opened window, and a "Color 2 Time:"
            // line shows it holds at least two keys.
            Gui_Engine.draw(ctx, new Rect(0, 0, 500, 40), () => UI.gradient_texture_slot("_Simple_1", "Color Gradient", ctx, Docs.SIMPLE_GRADIENT));
            Assert.True(Gui_Engine.click("Edit Gradient"));
            Assert.Contains("Color 2 Time:", Host.draw());
            return (m, EditorWindow.GetWindow<Gradient_Editor>());
        }

        static Gradient gradient => Gradient_Editor.grad.gradient;
        /// <summary>
        /// Flattens colour keys then alpha keys into "colour@time" words, so two gradients compare
        /// as one string and a failure shows every key.
        /// </summary>
        static string keys(Gradient g) => string.Join(" ", g.colorKeys.Select(k => $"{k.color}@{k.time}").Concat(g.alphaKeys.Select(k => $"{k.alpha}@{k.time}")));

        [Fact]
        public void edit_gradient_binds_the_slot_and_a_key_change_gives_the_material_a_live_texture() {
            var (m, window) = open_editor();
            Assert.Equal(PROP, window.target_prop.name);
            Assert.Equal("Assets/Mats", window.save_location);
            Assert.False(Gradient_Editor.is_unsaved);
            // Editing a key marks the window unsaved and writes a live texture into the slot at
            // once; with Color 2 red, the last of 64 pixels reads red.
            Assert.True(Gui_Engine.set_field("Color 2", "1,0,0,1"));
            Assert.True(Gradient_Editor.is_unsaved);
            var live = (Texture2D)m.GetTexture(PROP);
            Assert.Equal(64, live.width);
            Assert.Equal(Color.red, live.GetPixel(63, 0));
            // A width of 1 is raised to 2, the smallest the editor keeps, and the live texture is
            // rebuilt at that width.
            Assert.True(Gui_Engine.set_field("Texture Width", "1"));
            Assert.Equal(2, Gradient_Editor.gradient_width);
            Assert.Equal(2, m.GetTexture(PROP).width);
        }

        [Fact]
        public void mirror_reverses_the_colours_and_random_makes_evenly_spaced_keys() {
            open_editor();
            gradient.SetKeys(new[] { new GradientColorKey(Color.red, 0.2f), new GradientColorKey(G, 0.5f), new GradientColorKey(B, 1) },
                new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(0.5f, 0.75f) });
            Host.draw();
            Assert.True(Gui_Engine.click("Mirror"));
            Assert.True(Gradient_Editor.is_unsaved);
            Assert.Equal(keys(new Gradient { colorKeys = new[] { new GradientColorKey(B, 0), new GradientColorKey(G, 0.5f), new GradientColorKey(Color.red, 0.8f) },
                alphaKeys = new[] { new GradientAlphaKey(0.5f, 0.25f), new GradientAlphaKey(1, 1) } }), keys(gradient));
            // In Fixed mode Mirror keeps the key times and reverses only the values, so blue,
            // green, red at 0, 0.5, 0.8 becomes red, green, blue at the same times, and the two
            // alphas swap likewise.
            Assert.True(Gui_Engine.pick("Mode", "Fixed"));
            Assert.True(Gui_Engine.click("Mirror"));
            Assert.Equal(GradientMode.Fixed, gradient.mode);
            Assert.Equal(keys(new Gradient { colorKeys = new[] { new GradientColorKey(Color.red, 0), new GradientColorKey(G, 0.5f), new GradientColorKey(B, 0.8f) },
                alphaKeys = new[] { new GradientAlphaKey(1, 0.25f), new GradientAlphaKey(0.5f, 1) } }), keys(gradient));

            Assert.True(Gui_Engine.set_field("Colors Count", "5"));
            // With 5 colours the random keys sit at i / 5 for i = 1..5, so the first is at 0.2 and
            // the last at 1, and the Fixed mode set above is kept.
            Assert.True(Gui_Engine.click("Generate Random"));
            Assert.Equal(new[] { 0.2f, 0.4f, 0.6f, 0.8f, 1f }, gradient.colorKeys.Select(k => k.time));
            Assert.Equal(GradientMode.Fixed, gradient.mode);
            Assert.Contains("Color 5 Time: 1", Host.draw());
        }

        [Fact]
        public void manual_save_writes_the_gradient_png_with_its_json_and_load_reads_it_back() {
            var (m, window) = open_editor();
            Assert.True(Gui_Engine.set_field("Color 2", "0,0,1,1"));
            Assert.True(Gui_Engine.set_field("Alpha 1", "0.5"));
            Assert.True(Gui_Engine.set_field("Texture Width", "16"));
            // Keys are captured after the edits so the Load further down can be checked against
            // them.
            var saved = keys(gradient);
            // The save dialog takes the next queued path; it lies inside Assets, so the file is
            // imported as an asset.
            Host.queue_file(Editor_Project.path + "/Assets/g.png");
            Assert.True(Gui_Engine.click("Manual Save"));
            Assert.False(Gradient_Editor.is_unsaved);

            // The file is read straight from disk so the check covers the written bytes, not only
            // the imported texture.
            var png = File.ReadAllBytes(Editor_Project.path + "/Assets/g.png");
            Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 16, 0, 0, 0, 1 }, png.Take(24));
            var tex = AssetDatabase.LoadAssetAtPath<Texture2D>("Assets/g.png");
            for (int x = 0; x < 16; x++) {
                // Pixel x samples the gradient at x / 15, so pixels 0 and 15 hit times 0 and 1
                // exactly; red, blue and alpha differences must sum below 0.01.
                Color want = gradient.Evaluate(x / 15f), got = tex.GetPixel(x, 0);
                Assert.True(Math.Abs(want.b - got.b) + Math.Abs(want.r - got.r) + Math.Abs(want.a - got.a) < 0.01f, $"pixel {x}: {got} != {want}");
            }
            var importer = (TextureImporter)AssetImporter.GetAtPath("Assets/g.png");
            Assert.True(importer.isReadable && importer.alphaIsTransparency && importer.streamingMipmaps);
            Assert.Equal((TextureImporterCompression.Uncompressed, TextureImporterMipFilter.KaiserFilter), (importer.textureCompression, importer.mipmapFilter));
            // The key data travels in the importer's userData, which is what Load looks for.
            Assert.Contains("color_keys", importer.userData);
            Assert.Same(tex, m.GetTexture(PROP));

            // Randomising first makes a successful Load visible as a return to the saved keys.
            Assert.True(Gui_Engine.click("Generate Random"));
            Host.queue_file(Editor_Project.path + "/Assets/g.png");
            Assert.True(Gui_Engine.click("Load"));
            Assert.Equal(saved, keys(gradient));
            Assert.Contains("Color 2: 0, 0, 1, 1", Host.draw()); // the internal editor shows the loaded gradient

            // A path outside Assets is refused with a printed message, and a project texture with
            // no gradient userData gives another; in both cases the gradient keeps the saved keys.
            Host.queue_file(Path.GetTempPath() + "elsewhere.png");
            Assert.True(Gui_Engine.click("Load"));
            Assert.Contains("not in the Assets folder of the project", Editor_Project.printed);
            Host.queue_file(Editor_Project.path + "/Assets/Iris.png");
            Assert.True(Gui_Engine.click("Load"));
            Assert.Contains("No gradient data was found", Editor_Project.printed);
            Assert.Equal(saved, keys(gradient));
        }

        [Fact]
        public void discard_puts_back_the_starting_texture_and_closing_unsaved_saves_into_gradients() {
            var (m, window) = open_editor("Assets/Iris.png");
            var iris = m.GetTexture(PROP);
            Assert.True(Gui_Engine.set_field("Color 1", "0,1,0,1"));
            Assert.NotSame(iris, m.GetTexture(PROP));
            // The confirmation answers false first, so the window must stay open and the slot keep
            // its edited texture; the true answer then discards.
            Host.queue_dialog(false);
            Assert.True(Gui_Engine.click("Discard Changes & Close"));
            Assert.True(EditorWindow.HasOpenInstances<Gradient_Editor>());
            Host.queue_dialog(true);
            Assert.True(Gui_Engine.click("Discard Changes & Close"));
            Assert.Same(iris, m.GetTexture(PROP));
            Assert.False(EditorWindow.HasOpenInstances<Gradient_Editor>());
            // Discarding writes nothing, so no Gradients folder appears beside the material.
            Assert.False(Directory.Exists(Editor_Project.path + "/Assets/Mats/Gradients"));

            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            Gui_Engine.draw(ctx, new Rect(0, 0, 500, 40), () => UI.gradient_texture_slot("_Simple_1", "Color Gradient", ctx, Docs.SIMPLE_GRADIENT));
            Assert.True(Gui_Engine.click("Edit Gradient"));
            Host.draw();
            Assert.True(Gui_Engine.set_field("Color 1", "0,1,0,1"));
            // Closing with unsaved changes writes the gradient as a timestamped PNG in a Gradients
            // folder next to the material and points the slot at that new asset.
            Assert.True(Host.close_window("Gradient Editor"));
            var file = Directory.GetFiles(Editor_Project.path + "/Assets/Mats/Gradients", "*.png").Single();
            Assert.Matches(@"/Gradient made at \d{4}-\d\d-\d\d \d\d_\d\d_\d\d_\d{3}\.png$", file);
            Assert.Equal("Assets/Mats/Gradients/" + Path.GetFileName(file), AssetDatabase.GetAssetPath(m.GetTexture(PROP)));

            // a window that holds no material property (as after a script reload) discards and closes too
            Gradient_Editor.open();
            // The window is drawn once so its Discard button exists for the click.
            Host.draw();
            Host.queue_dialog(true);
            Assert.True(Gui_Engine.click("Discard Changes & Close"));
            Assert.False(EditorWindow.HasOpenInstances<Gradient_Editor>());
        }
    }
}
