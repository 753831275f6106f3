/*
 * Tests the inspector's Quick Setup section and the UV centre picker window. A helper resets Quick
 * Setup's static config index, search text and note, creates a hypno material and draws the
 * section. It returns the material, its context and the drawn text. redraw repeats the draw once a
 * click or edit has changed state. Preset clicks, custom presets on disk, clipboard copy and
 * paste, and mouse picking are checked by reading back the material's _UVCenter properties.
 */
using System;
using System.IO;
using System.Linq;
using Ralsatix;
using UnityEditor;
using UnityEditorInternal;
using UnityEngine;
using Xunit;

namespace Tests {
    /// <summary>Quick Setup, behind the inspector's licence check: the section drawn with a context from get_context.</summary>
    public class Quick_Setup_Tests {
        /// <summary>A base material (in a fresh project unless `same_project`) and its Quick Setup section drawn.</summary>
        static (Material, Ralsatix.Editor_Context, string) quick_setup(string mat = "Assets/A.mat", bool same_project = false) {
            if (!same_project) Editor_Project.open();
            (UI.quick_setup_config, UI.quick_setup_search, UI.quick_setup_note) = (0, "", null);
            var m = Host.create_material(mat, ".ObdaRel/Hypno Shader 3");
            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            return (m, ctx, Gui_Engine.draw(ctx, new Rect(0, 0, 500, 3000), () => UI.quick_setup_ui(ctx)));
        }

        static string redraw(Ralsatix.Editor_Context ctx) => Gui_Engine.draw(ctx, new Rect(0, 0, 500, 3000), () => UI.quick_setup_ui(ctx));

        /// <summary>
        /// Flattens configuration 1 (eye count, UV source, and centre, scale and rotation of four
        /// eyes) into one string, so two materials compare with a single Equal.
        /// </summary>
        static string config(Material m) => string.Join(" ", new[] { "EyeCount", "UVSource" }.Select(s => m.GetFloat($"_UVCenter_1_{s}").ToString())
            .Concat(Enumerable.Range(1, 4).Select(e => $"{m.GetVector($"_UVCenter_1_Eye_{e}_Center")} {m.GetVector($"_UVCenter_1_Eye_{e}_Scale")} {m.GetFloat($"_UVCenter_1_Eye_{e}_Rotation")}")));

        [Fact]
        public void avatar_preset_writes_its_eyes_count_and_uv_source_and_search_narrows_the_list() {
            var (m, ctx, text) = quick_setup();
            Assert.Contains("[Aspil]", text);
            // Choosing config 2 lets the final check show that a preset writes only the selected
            // configuration.
            Assert.True(Gui_Engine.pick("Config", "Config 2"));
            // Non-default values the preset must overwrite: UV source 3 becomes 1 and rotation 9
            // becomes 0.
            m.SetFloat("_UVCenter_2_UVSource", 3);
            m.SetFloat("_UVCenter_2_Eye_1_Rotation", 9);
            Assert.True(Gui_Engine.click("Faelyn"));
            Assert.Equal(2, m.GetFloat("_UVCenter_2_EyeCount"));
            Assert.Equal(1, m.GetFloat("_UVCenter_2_UVSource"));
            Assert.Equal(new Vector4(0.7112069f, 0.2965517f, 0, 0), m.GetVector("_UVCenter_2_Eye_1_Center"));
            Assert.Equal(new Vector4(-5, 5, 0, 0), m.GetVector("_UVCenter_2_Eye_2_Scale"));
            Assert.Equal(0, m.GetFloat("_UVCenter_2_Eye_1_Rotation"));
            Assert.Contains("(Info) Put this on the eyes material slot", redraw(ctx));

            // Matching ignores case, so "bz PRO" keeps the BZ Protogen entries and drops Faelyn.
            Assert.True(Gui_Engine.set_field("Search", "bz PRO"));
            text = redraw(ctx);
            Assert.Contains("[BZ Protogen (Visor)]", text);
            Assert.DoesNotContain("[Faelyn]", text);
            Assert.True(Gui_Engine.click("BZ Protogen (Eyes)"));
            Assert.Equal(1, m.GetFloat("_UVCenter_2_EyeCount"));
            Assert.Equal(0, m.GetFloat("_UVCenter_2_UVSource"));
            Assert.Equal(new Vector4(0.28f, 0.125f, 0, 0), m.GetVector("_UVCenter_2_Eye_1_Center"));
            Assert.Equal(new Vector4(2.5f, 4, 0, 0), m.GetVector("_UVCenter_2_Eye_1_Scale"));
            Assert.Equal(new Vector4(-5, 5, 0, 0), m.GetVector("_UVCenter_2_Eye_2_Scale")); // eye 2 is not in the preset
            text = redraw(ctx);
            // With eye count 1, the eye 2 fields are hidden, and the previous preset's info note
            // is gone.
            Assert.DoesNotContain("Eye 2", text);
            Assert.DoesNotContain("(Info)", text);
            Assert.Equal(new Vector4(0.25f, 0.5f, 0, 0), m.GetVector("_UVCenter_1_Eye_1_Center")); // config 1 untouched
        }

        [Fact]
        public void custom_preset_is_saved_to_the_preferences_file_and_reread_when_the_file_changes() {
            var (m, ctx, _) = quick_setup();
            // Custom presets are stored as JSON in the editor preferences folder.
            string file = InternalEditorUtility.unityPreferencesFolder + "/ObdaRel/HypnoShaderCenterPresets_V1.json";
            m.SetVector("_UVCenter_1_Eye_2_Center", new Vector4(0.6f, 0.4f, 0, 0));
            Assert.True(Gui_Engine.click("Save as Custom Preset"));
            Assert.Contains("Name: My Preset", Host.draw());
            // A blank name disables Save, so clicking it does nothing.
            Assert.True(Gui_Engine.set_field("Name", " "));
            Assert.Contains("[Save] (disabled)", Host.draw());
            Assert.False(Gui_Engine.click("Save"));
            // Surrounding spaces are trimmed, as the saved name "Mine" shows.
            Assert.True(Gui_Engine.set_field("Name", " Mine "));
            Assert.True(Gui_Engine.click("Save"));
            // Saving closes the popup.
            Assert.False(EditorWindow.HasOpenInstances<PopupWindow>());
            var saved = JsonUtility.FromJson<Custom_Center_Preset_Serialized_V1>(File.ReadAllText(file)).presets.Single();
            Assert.Equal("Mine", saved.name);
            // eyes[1] is eye 2, whose centre was set above.
            Assert.Equal(new Vector2(0.6f, 0.4f), saved.eyes[1].center);
            Assert.Contains("[Mine]", redraw(ctx));

            saved.name = "From Disk";
            File.WriteAllText(file, JsonUtility.ToJson(new Custom_Center_Preset_Serialized_V1 { presets = { saved } }));
            // A future write time marks the file as changed, so the next draw rereads it and
            // replaces the listed presets.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(1));
            var text = redraw(ctx);
            Assert.Contains("[From Disk]", text);
            Assert.DoesNotContain("[Mine]", text);
        }

        [Fact]
        public void clipboard_copies_a_config_to_another_material_and_refuses_other_text() {
            var (a, ctx_a, _) = quick_setup();
            a.SetFloat("_UVCenter_1_EyeCount", 3);
            a.SetFloat("_UVCenter_1_UVSource", 2);
            a.SetVector("_UVCenter_1_Eye_3_Center", new Vector4(0.1f, 0.9f, 0, 0));
            a.SetVector("_UVCenter_1_Eye_1_Scale", new Vector4(-2, 3, 0, 0));
            a.SetFloat("_UVCenter_1_Eye_2_Rotation", 45);
            redraw(ctx_a);
            Assert.True(Gui_Engine.click("Copy to Clipboard"));
            Gui_Engine.forget(ctx_a);
            var (b, ctx_b, _) = quick_setup("Assets/B.mat", true);
            // B starts from defaults, so its config differs before the paste.
            Assert.NotEqual(config(a), config(b));
            Assert.True(Gui_Engine.click("Paste from Clipboard"));
            Assert.Equal(config(a), config(b));

            // Changed after the paste, so any write by a rejected paste would show as a
            // difference.
            b.SetFloat("_UVCenter_1_EyeCount", 1);
            redraw(ctx_b);
            var before = config(b);
            // Prepends two empty entries to the copied eyes array; the next candidate changes the
            // version number instead.
            var five_eyes = EditorGUIUtility.systemCopyBuffer.Replace("\"eyes\":[", "\"eyes\":[{},{},");
            foreach (var text in new[] { "hello", five_eyes, EditorGUIUtility.systemCopyBuffer.Replace("\"version\":1", "\"version\":2") }) {
                // Split yields one more part than there are matches, so each rejected paste must
                // add exactly one refusal message.
                int dialogs = Editor_Project.printed.Split("holds no center preset").Length;
                EditorGUIUtility.systemCopyBuffer = text;
                Assert.True(Gui_Engine.click("Paste from Clipboard"));
                Assert.Equal(dialogs + 1, Editor_Project.printed.Split("holds no center preset").Length);
                Assert.Equal(before, config(b));
            }
        }

        [Fact]
        public void uv_center_picker_draws_the_mesh_wireframe_and_sets_the_centre_by_mouse() {
            (UV_Center_Picker.submesh_index, UV_Center_Picker.uv_index, UV_Center_Picker.visualization_mode) = (0, 0, 0);
            (UV_Center_Picker.mesh, UV_Center_Picker.preview_tex, UV_Center_Picker.is_center_picker_active) = (null, null, false);
            var (m, ctx, _) = quick_setup();
            // The second Pick button (index 1) belongs to eye 2, as the centre property name
            // confirms.
            Assert.True(Gui_Engine.click("Pick", 1));
            var picker = EditorWindow.GetWindow<UV_Center_Picker>();
            Assert.Equal("_UVCenter_1_Eye_2_Center", picker.center_prop.name);
            Assert.Contains("Mesh: None (Mesh)", Host.draw());

            // The preview draws dark edges on white, so pixel colours show where the wireframe
            // falls.
            bool black(int x, int y) => UV_Center_Picker.preview_tex.GetPixel(x, y).r < 0.01f;
            bool white(int x, int y) => UV_Center_Picker.preview_tex.GetPixel(x, y) == Color.white;
            Assert.True(Gui_Engine.set_field("Mesh", "Assets/Eye.obj"));
            Assert.True(black(512, 300) && black(256, 512) && white(100, 600) && white(768, 512)); // slot 0 (two triangles), UV0
            // This mesh offers no slot 2 and no UV2, so picking them fails.
            Assert.False(Gui_Engine.pick("Material Slot", "2"));
            Assert.True(Gui_Engine.pick("Material Slot", "1"));
            Assert.True(black(512, 300) && white(256, 512)); // the quad of slot 1 has no diagonal
            Assert.False(Gui_Engine.pick("UV Map Channel", "UV2"));
            Assert.True(Gui_Engine.pick("UV Map Channel", "UV1"));
            Assert.True(black(768, 512) && white(512, 300) && white(900, 100));
            // Tri.obj has one triangle and only UV0.
            File.WriteAllText(Editor_Project.path + "/Assets/Tri.obj", "v 0 0 0\nv 1 0 0\nv 0 1 0\nvt 0 0\nvt 1 0\nvt 0 1\nf 1/1 2/2 3/3\n");
            Host.import("Assets/Tri.obj");
            int at = Editor_Project.printed.Length;
            Assert.True(Gui_Engine.set_field("Mesh", "Assets/Tri.obj")); // only UV0: UV1 stays chosen, the preview stays blank
            Assert.DoesNotContain("[exception]", Editor_Project.printed.Substring(at));
            Assert.True(white(512, 0) && white(0, 512));
            Assert.True(Gui_Engine.pick("UV Map Channel", "UV0"));
            Assert.True(black(512, 0) && black(0, 512));
            // A line-only mesh is reported as unsupported rather than drawn.
            File.WriteAllText(Editor_Project.path + "/Assets/Lines.obj", "v 0 0 0\nv 1 1 0\nvt 0 0\nvt 1 1\nl 1/1 2/2\n");
            Host.import("Assets/Lines.obj");
            Assert.True(Gui_Engine.set_field("Mesh", "Assets/Lines.obj"));
            Assert.Contains("the topology of the submesh is 'Lines', and it's not supported", Editor_Project.printed);

            Vector2 centre() => m.GetVector("_UVCenter_1_Eye_2_Center");
            Gui_Engine.mouse(picker, EventType.MouseDown, new Vector2(300, 599)); // bottom middle of the preview
            Assert.Equal(0.5f, centre().x);
            Assert.InRange(centre().y, 0, 0.01f); // v points up
            // Dragging past the preview clamps the centre to the 0..1 range: up-left gives (0, 1),
            // and far down-right gives (1, 0).
            Gui_Engine.mouse(picker, EventType.MouseDrag, new Vector2(-50, -50));
            Assert.Equal(new Vector2(0, 1), centre());
            Gui_Engine.mouse(picker, EventType.MouseDrag, new Vector2(5000, 5000));
            Gui_Engine.mouse(picker, EventType.MouseUp, new Vector2(5000, 5000));
            Gui_Engine.mouse(picker, EventType.MouseDown, new Vector2(2, 598)); // outside the preview: no pick
            Assert.Equal(new Vector2(1, 0), centre());

            var prop = picker.center_prop;
            // Undo steps back from (1, 0) to (0, 1) and replaces the material property object, so
            // the picker must refetch it by name.
            Host.undo();
            Assert.NotSame(prop, picker.center_prop);
            Assert.Equal(prop.name, picker.center_prop.name);
            Assert.Equal(new Vector4(0, 1, 0, 0), picker.center_prop.vectorValue);

            // In Texture mode the preview is the chosen texture itself rather than a drawn
            // wireframe.
            Assert.True(Gui_Engine.pick("Visualization Mode", "Texture"));
            Assert.True(Gui_Engine.set_field("Texture", "Assets/Iris.png"));
            Assert.Contains("<image Iris>", Host.draw());
            Assert.Same(AssetDatabase.LoadAssetAtPath<Texture2D>("Assets/Iris.png"), UV_Center_Picker.preview_tex);
        }
    }
}
