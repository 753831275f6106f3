/*
 * Exercises the update hooks in UI through Host.tick, Host.select, Host.undo and Host.import,
 * which play the editor's update loop, selection, undo and asset import. Private static flags of
 * UI are read and reset by reflection because they persist from test to test in one process.
 * Projects and materials come from Inspector_Tests.fresh, and drawing goes through its draw
 * helper.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using Xunit;
using static Tests.Inspector_Tests;

namespace Tests {
    /// <summary>
    /// The editor update hooks of VF_Editor_UI.cs, bundled-preset protection and the context cache.
    /// </summary>
    public class Hooks_Tests {
        /// <summary>
        /// Reset to false per test; once set, it lets a bundled preset be edited.
        /// </summary>
        static readonly FieldInfo edit_presets_anyway = typeof(UI).GetField("edit_presets_anyway", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly FieldInfo registered_undo = typeof(UI).GetField("registered_undo", BindingFlags.NonPublic | BindingFlags.Static);
        const string SPEED = "_Simple_1_Speed";

        /// <summary>A fresh project with Assets/Preset.mat (a bundled preset's GUID in its .meta) and Assets/A.mat, an ordinary one.</summary>
        static (Material preset, Material plain) preset_and_plain() {
            var plain = fresh(BASE)[0];
            edit_presets_anyway.SetValue(null, false);
            // Written before the material is created so that Assets/Preset.mat is made under the
            // first bundled preset GUID.
            File.WriteAllText("Assets/Preset.mat.meta", $"fileFormatVersion: 2\nguid: {UI.PRESET_MATERIAL_GUIDS.First()}\n");
            return (Host.create_material("Assets/Preset.mat", BASE), plain);
        }

        [Fact]
        public void a_bundled_preset_shows_only_the_notice_until_edited_anyway() {
            var (preset, plain) = preset_and_plain();
            bool skip = false;
            var ctx = Editor_Project.context(Shader_Variant.normal, preset);
            // handle_preset_material returns true when the inspector should skip the rest of its
            // drawing.
            var text = draw(() => skip = UI.handle_preset_material(ctx));
            Assert.True(skip);
            Assert.Contains("This is a bundled preset material.", text);
            Assert.Contains("[Edit Preset Anyway]", text);

            // A selection holding any bundled preset is skipped as a whole; the "second" owner
            // keeps these drawings' clickable state apart from the preset-only one.
            var with_plain = Editor_Project.context(Shader_Variant.normal, plain, preset);
            draw(() => skip = UI.handle_preset_material(with_plain), "second");
            Assert.True(skip);
            var alone = Editor_Project.context(Shader_Variant.normal, plain);
            Assert.Equal("", draw(() => skip = UI.handle_preset_material(alone), "second"));
            Assert.False(skip);

            draw(() => skip = UI.handle_preset_material(ctx));
            // The click sets edit_presets_anyway, after which the same preset draws nothing and is
            // not skipped.
            Assert.True(Gui_Engine.click("Edit Preset Anyway"));
            Assert.Equal("", draw(() => skip = UI.handle_preset_material(ctx)));
            Assert.False(skip);
        }

        [Fact]
        public void changing_a_selected_preset_lets_it_be_edited() {
            var (preset, plain) = preset_and_plain();
            Host.select("Assets/A.mat");
            Host.tick();
            // A change to an ordinary selected material leaves the flag alone.
            plain.SetFloat(SPEED, 3);
            Host.tick();
            Host.select("Assets/Preset.mat");
            Host.tick();
            // Two ticks with the preset selected but unchanged still leave the flag false; only a
            // changed value seen on a later tick sets it.
            Host.tick();
            Assert.False((bool)edit_presets_anyway.GetValue(null));
            preset.SetFloat(SPEED, 3);
            Host.tick();
            Assert.True((bool)edit_presets_anyway.GetValue(null));
        }

        [Fact]
        public void every_second_editor_update_records_an_undo_step() {
            var m = fresh(BASE)[0];
            registered_undo.SetValue(null, false);
            Host.select("Assets/A.mat");
            // the inspector is drawn between updates, as in the editor
            foreach (var v in new float[] { 2, 3, 4 }) {
                Host.tick();
                Host.inspector();
                m.SetFloat(SPEED, v);
            }
            // Trace: tick 1 records value 1, then 2 is set; tick 2 records nothing, then 3; tick 3
            // records 3, then 4. So undo goes 4 to 3, then 3 to 1.
            Host.undo();
            Assert.Equal(3, m.GetFloat(SPEED));
            Host.undo();
            Assert.Equal(1, m.GetFloat(SPEED));
        }

        [Fact]
        public void importing_a_material_or_undoing_rebuilds_the_context() {
            var m = fresh(BASE)[0];
            var ctx = Editor_Project.context(Shader_Variant.normal, m);
            Func<Ralsatix.Editor_Context> again = () => UI.get_context(ctx.editor, ctx.props, Shader_Variant.normal);
            // get_context returns its cached context for the same editor and properties, and
            // importing a texture keeps that cache.
            Assert.Same(ctx, again());
            Host.import("Assets/Iris.png");
            Assert.Same(ctx, again());

            // The file edit is only seen once imported, which loads the value 9 and drops the
            // cache, so the next call builds a new context that is then cached in turn.
            File.AppendAllText("Assets/A.mat", $"float {SPEED}: 9\n");
            Host.import("Assets/A.mat");
            Assert.Equal(9, m.GetFloat(SPEED));
            var rebuilt = again();
            Assert.NotSame(ctx, rebuilt);
            Assert.Same(rebuilt, again());

            // the inspector subscribes UI.on_undo (before its licence check)
            Host.select("Assets/A.mat");
            Host.inspector();
            Assert.Same(rebuilt, again());
            // Undo drops the cache only after the inspector has subscribed UI.on_undo.
            Host.undo();
            Assert.NotSame(rebuilt, again());
        }
    }
}
