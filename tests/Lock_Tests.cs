/*
 * Tests the material locker through a fresh editor project. Each test creates materials on the
 * placeholder shaders, then either calls the internal bake step through reflection or runs the
 * Assets menu items. It then checks the printed log, the generated files under Locked Shaders and
 * the saved material assets. Helpers record the log length before an action so only new output is
 * searched, and save assets before reading a .mat so in-memory changes reach disk. Unlocking is
 * reproduced without the licence check by counting a shader's material users first, because that
 * count decides whether the locked file is deleted.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Tests {
    /// <summary>Locking and unlocking materials (Baker, Context_Menus) and material variants.</summary>
    public class Lock_Tests {
        /// <summary>
        /// The three placeholder shaders; the bake test treats index 1 as the focus variant and
        /// index 2 as the screenspace variant.
        /// </summary>
        static readonly string[] SHADERS = { ".ObdaRel/Hypno Shader 3", ".ObdaRel/Hypno Focus Shader 3", ".ObdaRel/Hypno Screenspace Shader 3" };
        const string LOCK = "Assets/VF Hypno 3/Lock All Materials", UNLOCK = "Assets/VF Hypno 3/Unlock All Materials";
        // stencil markers and NOT_BAKED, but no compilation-error header block
        const string PLAIN = "Shader \"Test/Plain\" { Properties { _Stencil_Mode (\"Stencil Mode\", Float) = 0 }\n"
            + "SubShader { Pass {\n/*STENCIL NORMAL MARKER START*/ /*STENCIL NORMAL MARKER END*/\n"
            + "/*STENCIL FRONT BACK MARKER START*/ /*STENCIL FRONT BACK MARKER END*/\nCGPROGRAM\n#define NOT_BAKED\nENDCG\n} } }\n";

        /// <summary>Baker.bake_shader (internal) as lock_material_list calls it.</summary>
        static bool bake(Material m) => (bool)typeof(Baker).GetMethod("bake_shader", BindingFlags.Static | BindingFlags.NonPublic)
            .Invoke(null, new object[] { m, MaterialEditor.GetMaterialProperties(new Object[] { m }) });

        /// <summary>What unlock_material_list does behind its licence check: count the shader's users, then unlock.</summary>
        static bool unlock(Material m) {
            // Counts every material asset whose shader is the same object as m's, m included; the
            // unlock test shows the locked file survives while another material still uses it and
            // goes with its last user.
            int users = AssetDatabase.FindAssets("t:Material")
                .Count(g => AssetDatabase.LoadAssetAtPath<Material>(AssetDatabase.GUIDToAssetPath(g)).shader == m.shader);
            // can_unlock_shader runs first because it yields the original shader that
            // try_unlock_shader needs; if it fails, && skips the unlock.
            return Baker.can_unlock_shader(m, out var original) && Baker.try_unlock_shader(m, original, users);
        }

        /// <summary>
        /// Returns an empty array when the folder does not exist yet, so callers can assert on it
        /// before any bake has run.
        /// </summary>
        static string[] locked_files(string dir = "Assets") =>
            Directory.Exists(dir + "/Locked Shaders") ? Directory.GetFiles(dir + "/Locked Shaders", "*.shader") : new string[0];

        /// <summary>
        /// Log text printed after position at, which is taken from printed.Length before an action,
        /// so older messages cannot satisfy an assertion.
        /// </summary>
        static string since(int at) => Editor_Project.printed.Substring(at);

        /// <summary>
        /// SaveAssets flushes in-memory material changes to disk first, so comparing two calls
        /// detects any change made in between.
        /// </summary>
        static string saved(string path) {
            AssetDatabase.SaveAssets();
            return File.ReadAllText(path);
        }

        /// <summary>
        /// Plain.mat has the stencil markers but no placeholder shader, and Iris.png is not a
        /// material, so both menus find nothing suitable; a placeholder material then reaches the
        /// licence refusal instead.
        /// </summary>
        [Fact]
        public void assets_menu_shows_no_suitable_materials_or_the_licence_refusal() {
            Editor_Project.open();
            File.WriteAllText("Assets/Plain.shader", PLAIN);
            Host.import("Assets/Plain.shader");
            Host.create_material("Assets/Plain.mat", "Test/Plain");
            Host.select("Assets/Plain.mat", "Assets/Iris.png");
            Assert.True(Host.run_menu(LOCK) && Host.run_menu(UNLOCK));
            Assert.Contains("No suitable materials found that can be locked!", Editor_Project.printed);
            Assert.Contains("No suitable materials found that can be unlocked!", Editor_Project.printed);

            // Unlike Plain.mat this uses a placeholder shader, so Lock gets past the suitability
            // filter and stops at the licence check.
            var m = Host.create_material("Assets/Eye.mat", SHADERS[1]);
            var before = saved("Assets/Eye.mat");
            Host.select("Assets/Eye.mat");
            int at = Editor_Project.printed.Length;
            Host.run_menu(LOCK);
            Assert.Contains("No licence was verified for ObdaRel Hypno Shader 3", since(at));
            // The refusal must leave nothing behind: no Locked Shaders folder and an identical
            // .mat on disk.
            Assert.False(Directory.Exists("Assets/Locked Shaders"));
            Assert.Equal(before, saved("Assets/Eye.mat"));

            // locked behind the check: Lock skips it, Unlock is refused and keeps it locked
            Assert.True(bake(m));
            // Calling bake directly sidesteps the licence gate, giving a locked material and
            // exactly one generated file for the menu checks below.
            var (locked, file) = (m.shader, locked_files().Single());
            before = saved("Assets/Eye.mat");
            at = Editor_Project.printed.Length;
            Host.run_menu(LOCK);
            Assert.Contains("No suitable materials found that can be locked!", since(at));
            Host.run_menu(UNLOCK);
            // at is not moved after Lock, so this search spans the output of both menu runs.
            Assert.Contains("No licence was verified for ObdaRel Hypno Shader 3", since(at));
            // Assert.Same checks identity: the material still holds the exact locked shader
            // object.
            Assert.Same(locked, m.shader);
            Assert.True(File.Exists(file));
            Assert.Equal(before, saved("Assets/Eye.mat"));
        }

        /// <summary>
        /// Bakes each placeholder shader under a comma-decimal culture, with properties of every
        /// kind set, then checks the generated source, the new shader's name and the material's
        /// tags.
        /// </summary>
        [Fact]
        public void lock_bakes_each_placeholder_shader_into_a_locked_copy() {
            Editor_Project.open();
            var iris = AssetDatabase.LoadAssetAtPath<Texture2D>("Assets/Iris.png");
            for (int i = 0; i < SHADERS.Length; i++) {
                bool focus = i == 1, ss = i == 2;
                var m = Host.create_material($"Assets/M{i}/Eye.mat", SHADERS[i]);
                m.SetColor("_Simple_1_Color", new Color(0.5f, 0, 1, 0.5f));
                m.SetColor("_SpecialFX_DistanceColorFade_Color", new Color(0.5f, 0, 1, 0.5f)); // HDR
                m.SetFloat("_Simple_1_Speed", 1.5f);
                m.SetVector("_Simple_1_Shape_Scale", new Vector4(0.5f, 1.25f, 0, 0));
                m.SetTexture("_Simple_1_Texture", iris);
                // UV source values index the eight UV channels checked below; the refusal test
                // shows 8 is rejected.
                m.SetFloat("_Decal_1_UVSource", 1);
                m.SetFloat("_Lighting_Enabled", 1);
                // Only the focus material uses front-and-back stencil, which the CompBack checks
                // below depend on.
                m.SetFloat("_Stencil_Mode", focus ? (int)UI.Stencil_Mode.front_and_back : 0);
                // The _ANIMATED flag keeps _Screenspace_HideHypno as a runtime float declaration
                // instead of a #define, as the property loop asserts.
                m.SetFloat("_Screenspace_HideHypno_ANIMATED", 1);
                m.renderQueue = 2460;
                m.SetOverrideTag("RenderType", "TransparentCutout");
                m.SetOverrideTag("VRCFallback", "Toon");
                // Enabled only to show that baking clears shaderKeywords, checked at the end of
                // the loop.
                m.EnableKeyword("_SOME_KEYWORD");
                var props = MaterialEditor.GetMaterialProperties(new Object[] { m });
                // The interpolator scan runs on the same properties bake reads, so its result is
                // the reference for the OPT_USES_* defines in the file; lighting interpolators are
                // expected only for the base shader.
                var found = Baker.figure_out_used_interpolators(props.ToDictionary(p => p.name), props, out bool error, ss, focus);
                Assert.False(error);
                Assert.True(found.uses_uv[0] && found.uses_uv[1] && !found.uses_uv[2]);
                Assert.Equal(i == 0, found.uses_lighting_interpolators);

                // German formatting uses a comma as the decimal separator, so the period-formatted
                // defines below prove the bake formats numbers independently of the culture.
                var culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try {
                    Assert.True(bake(m));
                    // bake must hand the caller's culture back unchanged.
                    Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
                } finally {
                    CultureInfo.CurrentCulture = culture;
                }

                // Each material sits in its own folder, and its locked file goes into a Locked
                // Shaders subfolder beside it.
                var file = locked_files($"Assets/M{i}").Single();
                // The timestamp captured from the file name must reappear in the shader name,
                // after Hidden/ and the placeholder's name.
                var time = Regex.Match(Path.GetFileName(file), @"^Hypno v3\.(\d{4}-\d\d-\d\d \d\d_\d\d_\d\d_\d{4})\.shader$").Groups[1].Value;
                Assert.NotEqual("", time);
                string src = File.ReadAllText(file), name = $"Hidden/{SHADERS[i]}.{time}";
                Assert.Contains($"Shader \"{name}\"", src);
                // Shader.Find by that name must return the exact shader the material now uses.
                Assert.Same(Shader.Find(name), m.shader);

                // Regex.Escape keeps characters such as parentheses literal, so count tallies
                // plain occurrences.
                int count(string s) => Regex.Matches(src, Regex.Escape(s)).Count;
                Assert.Equal(0, count("#define NOT_BAKED"));
                // Textures become an is<name>_set define, true only for the assigned one; the hide
                // flag becomes only a float declaration; every other property becomes one #define
                // unless it is an _ANIMATED flag. The generated source uses CRLF line endings.
                foreach (var p in props) {
                    if (p.type == MaterialProperty.PropType.Texture)
                        Assert.Equal(1, count($"#define is{p.name}_set {(p.name == "_Simple_1_Texture" ? "true" : "false")}\r\n"));
                    else if (p.name == "_Screenspace_HideHypno")
                        Assert.Equal((0, 1), (count($"#define {p.name} "), count($"float {p.name};\r\n")));
                    else
                        Assert.Equal(p.name.EndsWith("_ANIMATED") ? 0 : 1, count($"#define {p.name} "));
                }
                // The non-HDR colour's 0.5 red channel is written as 0.214041…, the sRGB-to-linear
                // value of 0.5, while its alpha stays 0.5.
                Assert.Matches(@"#define _Simple_1_Color float4\(0\.214041\d\d, 0\.00000000, 1\.00000000, 0\.50000000\)\r\n", src);
                // The HDR colour is written exactly as set, without that conversion.
                Assert.Contains("#define _SpecialFX_DistanceColorFade_Color float4(0.50000000, 0.00000000, 1.00000000, 0.50000000)\r\n", src);
                Assert.Contains("#define _Simple_1_Speed 1.50000000\r\n", src);
                Assert.Contains("#define _Simple_1_Shape_Scale float4(0.50000000, 1.25000000, 0.00000000, 0.00000000)\r\n", src);

                // Includes are inlined: the included path survives only as a comment, its code
                // (hypno_frag) follows, and no package #include remains.
                Assert.Contains("// Packages/gay.shader.hypno/Shaders/Hypno_Core.cginc\r\n\r\n", src);
                Assert.Contains("hypno_frag(", src);
                Assert.Equal(0, count("#include \"Packages/"));
                // With front-and-back stencil, the focus material loses the normal-comparison line
                // and gains one CompBack; the other materials are the reverse.
                Assert.Equal(focus, count("Comp [_Stencil_Normal_Comparison]") == 0);
                Assert.Equal(focus, count("CompBack") == 1);
                // Locked source carries HYPNO_LOCKED and neither the unlocked marker nor the
                // header-block placeholder.
                Assert.Equal((0, 0, 1), (count("HYPNO_UNLOCKED"), count("LOCKED_SHADER_HEADER_BLOCK"), count("#define HYPNO_LOCKED")));
                // Each UV channel's define is present exactly when the interpolator scan reported
                // that channel.
                for (int uv = 0; uv < 8; uv++)
                    Assert.Equal(found.uses_uv[uv], count($"#define OPT_USES_UV{uv}\r\n") == 1);
                Assert.Equal(found.uses_lighting_interpolators, count("#define OPT_USES_LIGHTING_INTERPOLATORS\r\n") == 1);
                Assert.Equal(found.uses_world_normal, count("#define OPT_USES_WORLD_NORMAL\r\n") == 1);
                Assert.Equal(found.uses_world_pos, count("#define OPT_USES_WORLD_POS\r\n") == 1);

                // Render queue and RenderType override survive the shader swap.
                Assert.Equal(2460, m.renderQueue);
                Assert.Equal("TransparentCutout", m.GetTag("RenderType", false));
                // These tags record the placeholder name used for unlocking and the shader version
                // the bake used.
                Assert.Equal(SHADERS[i], m.GetTag(Baker.TAG_UNLOCKED_SHADER_NAME, false));
                Assert.Equal(Ralsatix.Version.CURRENT_SHADER_VERSION.ToString(), m.GetTag(Baker.TAG_BAKED_AT_VERSION, false));
                // Focus and screenspace materials get Hidden as fallback, with the earlier Toon
                // moved to the backup tag; the base shader keeps Toon and an empty backup.
                Assert.Equal(focus || ss ? ("Hidden", "Toon") : ("Toon", ""),
                    (m.GetTag(Baker.TAG_VRC_FALLBACK, false), m.GetTag(Baker.TAG_VRC_FALLBACK_BACKUP, false)));
                Assert.Empty(m.shaderKeywords);
            }
        }

        /// <summary>
        /// Each case must fail bake, log its reason and keep its shader, and must leave the .mat
        /// unchanged apart from the version tag.
        /// </summary>
        [Fact]
        public void lock_refuses_a_bad_uv_source_a_missing_marker_or_an_unreadable_include_and_changes_nothing() {
            Editor_Project.open();
            File.WriteAllText("Assets/Plain.shader", PLAIN);
            Host.import("Assets/Plain.shader");
            var bad_uv = Host.create_material("Assets/Uv.mat", SHADERS[0]);
            bad_uv.SetFloat("_Decal_1_UVSource", 8);
            var plain = Host.create_material("Assets/Plain.mat", "Test/Plain");
            // The type tag makes the plain shader pass as a hypno shader, so bake reaches the
            // header-block search, which fails because PLAIN has no such marker.
            plain.SetOverrideTag(Baker.TAG_HYPNO_SHADER_TYPE, "Base");
            // with the header block, but an #include that the scan cannot read
            Material with_include(string name, string include) {
                // Puts the header block and then the include line before NOT_BAKED, so the marker
                // search succeeds and parsing stops at the include.
                File.WriteAllText($"Assets/{name}.shader", PLAIN.Replace("Test/Plain", "Test/" + name).Replace("#define NOT_BAKED",
                    "/* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_START */ /* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_END */\n" + include + "\n#define NOT_BAKED"));
                Host.import($"Assets/{name}.shader");
                return Host.create_material($"Assets/{name}.mat", "Test/" + name);
            }
            var culture = CultureInfo.CurrentCulture;
            // Angle-bracket includes are rejected because only quoted paths are parsed; Open's
            // path lacks a closing quote, so the line ends first.
            foreach (var (m, path, message) in new[] {
                (bad_uv, "Assets/Uv.mat", "unrecognized UV_Source 8 in use with property '_Decal_1_UVSource'"),
                (plain, "Assets/Plain.mat", "Could not find the start marker '/* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_START */'"),
                (with_include("Angle", "#include <UnityCG.cginc>"), "Assets/Angle.mat", "Expected a '\"' when parsing #include, got '<'"),
                (with_include("Open", "#include \"Packages/gay.shader.hypno/Open.cginc"), "Assets/Open.mat", "Unexpected newline when parsing #include"),
            }) {
                // Snapshots the shader object and the saved file before the failed bake.
                var (shader, before) = (m.shader, saved(path));
                int at = Editor_Project.printed.Length;
                Assert.False(bake(m));
                Assert.Contains(message, since(at));
                Assert.Same(shader, m.shader);
                // a refusal puts the editor's culture back too
                Assert.Same(culture, CultureInfo.CurrentCulture);
                // only the BakedAtVersion tag stays (Baker writes it before reading the source)
                Assert.Equal(before, saved(path).Replace($"tag BakedAtVersion: {Ralsatix.Version.CURRENT_SHADER_VERSION}\n", ""));
            }
            // No case may leave a Locked Shaders folder behind.
            Assert.False(Directory.Exists("Assets/Locked Shaders"));
        }

        /// <summary>
        /// Two materials share one locked shader: the first unlock restores the original and keeps
        /// the file, and the second deletes it.
        /// </summary>
        [Fact]
        public void unlock_restores_and_deletes_the_file_with_its_last_user() {
            Editor_Project.open();
            var a = Host.create_material("Assets/A.mat", SHADERS[1]);
            var original = a.shader;
            a.renderQueue = 2460;
            a.SetOverrideTag("RenderType", "TransparentCutout");
            a.SetOverrideTag("VRCFallback", "Toon");
            Assert.True(bake(a));
            var file = locked_files().Single();
            // new Material(a) copies a's locked shader, so B.mat becomes a second user of the same
            // file.
            var b = new Material(a);
            AssetDatabase.CreateAsset(b, "Assets/B.mat");

            // unlock counts both A and B as users here, so the file must stay.
            Assert.True(unlock(a));
            Assert.True(File.Exists(file));
            Assert.Same(original, a.shader);
            // Render queue, RenderType and fallback return to their pre-bake values, and the
            // backup and placeholder-name tags are cleared.
            Assert.Equal((2460, "TransparentCutout", "Toon", "", ""), (a.renderQueue, a.GetTag("RenderType", false),
                a.GetTag(Baker.TAG_VRC_FALLBACK, false), a.GetTag(Baker.TAG_VRC_FALLBACK_BACKUP, false), a.GetTag(Baker.TAG_UNLOCKED_SHADER_NAME, false)));
            // The restored material is lockable again.
            Assert.True(Baker.can_lock_shader(a));

            // B is now the only user, so unlocking it removes the file.
            Assert.True(unlock(b));
            Assert.False(File.Exists(file));
            Assert.Same(original, b.shader);
        }

        [Fact]
        public void locking_a_variant_asks_then_flattens_it_onto_the_parents_original_shader() {
            Editor_Project.open();
            var parent = Host.create_material("Assets/Parent.mat", SHADERS[0]);
            parent.SetFloat("_Simple_1_Size", 2);
            // The parent still uses the placeholder here, so the variant file written next names
            // that shader's GUID, plus the parent, and overrides only _Simple_1_Speed.
            var guid = AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(parent.shader));
            File.WriteAllText("Assets/Variant.mat", $"shader: {guid}\nparent: {AssetDatabase.AssetPathToGUID("Assets/Parent.mat")}\nfloat _Simple_1_Speed: 3\n");
            Host.import("Assets/Variant.mat");
            var v = AssetDatabase.LoadAssetAtPath<Material>("Assets/Variant.mat");
            Assert.True(Dynamic_Linking.is_material_variant(v));
            // The parent is locked first, so its generated file is the only one counted after the
            // declined attempt.
            Assert.True(bake(parent));
            var (shader, before) = (v.shader, saved("Assets/Variant.mat"));

            // queue_dialog answers the next confirmation dialog; false declines the flattening.
            Host.queue_dialog(false);
            int at = Editor_Project.printed.Length;
            Assert.False(bake(v));
            Assert.Contains("Tried to lock a material that's a variant.", since(at));
            Assert.Same(parent, v.parent);
            Assert.Same(shader, v.shader);
            Assert.Equal(before, saved("Assets/Variant.mat"));
            // Declining creates no file beyond the parent's.
            Assert.Single(locked_files());

            Host.queue_dialog(true);
            Assert.True(bake(v));
            Assert.False(Dynamic_Linking.is_material_variant(v));
            Assert.Equal(SHADERS[0], v.GetTag(Baker.TAG_UNLOCKED_SHADER_NAME, false));
            Assert.StartsWith($"Hidden/{SHADERS[0]}.", v.shader.name);
            // The flattened variant gets its own locked shader rather than the parent's.
            Assert.NotSame(parent.shader, v.shader);
            var src = File.ReadAllText(AssetDatabase.GetAssetPath(v.shader));
            // The generated source holds both the variant's override and the value inherited from
            // the parent.
            Assert.Contains("#define _Simple_1_Speed 3.00000000\r\n", src);
            Assert.Contains("#define _Simple_1_Size 2.00000000\r\n", src);
        }
    }
}
