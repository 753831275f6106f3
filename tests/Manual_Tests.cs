/*
 * Tests the Manual window and the documentation popup. One helper opens the window in a fresh
 * project with a fixed page area. Another draws one topic after init_ui into a tall off-screen
 * rect and returns the rendered text. The tests click links and buttons and check what is opened,
 * switched or printed. The topic test finds pages by reflection and reads the window's own source
 * file to learn which title and line each page must show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Tests {
    public class Manual_Tests {
        /// <summary>The Manual window of a new project, its pages sized as OnGUI sizes them in a 900 px window.</summary>
        static Manual_Window manual() {
            Editor_Project.open();
            var w = Manual_Window.open();
            w.doc_rect = new Rect(280, 10, 610, 980);
            return w;
        }

        /// <summary>One page of the manual, drawn as OnGUI draws it once the licence check has passed.</summary>
        static string page(Manual_Window w, Action topic) =>
            Gui_Engine.draw(w, new Rect(0, 0, 610, 3000), () => { Manual_Window.init_ui(); topic(); });

        [Fact]
        public void manual_menu_opens_one_window_that_draws_no_topic_without_a_licence() {
            Editor_Project.open();
            // The item runs twice, and the single title match below shows the second run reuses
            // the open window.
            Assert.True(Host.run_menu("ObdaRel/Hypno Eyes 3/Manual"));
            Assert.True(Host.run_menu("ObdaRel/Hypno Eyes 3/Manual"));
            string screen = Host.draw();
            Assert.Single(Regex.Matches(screen, "=== VF Hypno 3"));
            // Without a licence, only the warning is drawn under the title.
            Assert.Equal("=== VF Hypno 3 | Documentation ===\n(Warning) No licence was verified for ObdaRel Hypno Shader 3.\n",
                Start_Up_Tests.window(screen, "VF Hypno 3 | Documentation"));
        }

        /// <summary>
        /// Every topic page (public parameterless methods of Manual_Window but OnGUI and the layout helpers) draws
        /// without error, shows its first title and first line, and an image when its body calls centered_image.
        /// </summary>
        [Fact]
        public void every_manual_topic_draws_its_title_text_and_images() {
            var w = manual();
            string source = File.ReadAllText(Path.Combine(Editor_Project.repo(), "Ralsatix", "src", "Manual_Window.cs"));
            // Topics are public, parameterless, void instance methods declared on Manual_Window,
            // minus OnGUI and the layout helpers.
            var topics = typeof(Manual_Window).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType == typeof(void) && m.GetParameters().Length == 0 && m.Name is not ("OnGUI" or "space" or "indent" or "unindent"));
            var failed = new List<string>();
            foreach (var m in topics) {
                // Non-greedy, so the body ends at the first line holding only a tab and a closing
                // brace.
                string body = Regex.Match(source, $@"void {m.Name} \(\) {{(.*?)\n\t}}", RegexOptions.Singleline).Groups[1].Value, text;
                try {
                    text = page(w, () => m.Invoke(w, null));
                } catch (Exception e) {
                    // Reflection wraps the thrown exception, so the inner one's message is the
                    // useful one.
                    failed.Add(m.Name + ": " + (e.InnerException ?? e).Message);
                    continue;
                }
                // Takes the literal of the first big_title and line call, up to a quote or
                // backslash, so escaped text is compared only up to the escape.
                var wanted = new[] { @"big_title\(""", @"\bline\(""" }.Select(call => Regex.Match(body, call + @"([^""\\]*)"))
                    .Where(found => found.Success).Select(found => found.Groups[1].Value);
                // A page fails if its body was not found, it drew nothing, a wanted text is
                // missing, or it calls centered_image without drawing an image.
                if (body == "" || text == "" || wanted.Any(s => !text.Contains(s)) || body.Contains("centered_image(") && !text.Contains("<image "))
                    failed.Add(m.Name);
            }
            Assert.Empty(failed);
            // More than 40 shows the reflection filter actually found the topic pages.
            Assert.True(topics.Count() > 40);
            // Application.unityVersion is a 2022 version
            string animated = page(w, w.editor_animated_materials);
            Assert.Contains("<image vfhe3-animated-materials-2022>", animated);
            Assert.DoesNotContain("2019", animated);
        }

        [Fact]
        public void manual_links_open_urls_doc_links_switch_topic_and_video_buttons_open_videos() {
            var w = manual();
            page(w, w.getting_started);
            Assert.True(Gui_Engine.click("Discord server here"));
            Assert.Contains("[open] https://discord.vendor.example", Editor_Project.printed);
            // A doc link switches active_topic instead of opening a URL.
            Assert.True(Gui_Engine.click("You can find them <a>here</a>"));
            Assert.Equal((Action)w.tutorial_videos, w.active_topic);
            page(w, w.making_a_preset);
            Assert.True(Gui_Engine.click("View Tutorial"));
            Assert.Contains("[open] " + Manual_Window.VIDEO_CREATING_AVATAR_PRESETS, Editor_Project.printed);
        }

        [Fact]
        public void docs_button_opens_its_entry_in_a_popup_as_tall_as_its_content() {
            Editor_Project.open();
            var mat = Host.create_material("Assets/Eye.mat", ".ObdaRel/Hypno Shader 3");
            var speed = MaterialEditor.GetMaterialProperties(new UnityEngine.Object[] { mat }).First(p => p.name == "_Simple_1_Speed");
            Gui_Engine.draw(mat, new Rect(0, 0, 500, 100), () => { UI.init_styles(); UI.float_property("Speed", speed, null, Docs.SPIRAL_SPEED); });
            // "?" is the docs button float_property draws beside the field.
            Assert.True(Gui_Engine.click("?"));
            Gui_Engine.forget(mat);
            Assert.Contains("=== Documentation_Popup ===\n  Speed\n  How fast the spiral moves.\n", Host.draw());
            // 400 x 120 before its first draw: one line of text takes less
            float one_line = Docs.SPIRAL_SPEED.size.y;
            Assert.InRange(one_line, 20, 119);
            // A 100-sentence text must grow the popup beyond its starting height by more than one
            // line.
            var long_doc = new Docs("Long", string.Concat(Enumerable.Repeat("Many words of text. ", 100)));
            Documentation_Popup.show(new Rect(0, 0, 18, 18), long_doc);
            Host.draw();
            Assert.True(long_doc.size.y > 120 + one_line);
        }
    }
}
