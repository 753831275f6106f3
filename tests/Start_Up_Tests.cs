/*
 * Runs start-up tests against an in-process editor host. Most tests open the editor project
 * through Editor_Project.open(), render all windows as text with Host.draw(), and check window
 * contents with window() and has_lines(). They then press buttons with Gui_Engine.click() and read
 * the "[open]", "[dialog]" and "[error]" lines collected in Editor_Project.printed. The last test
 * starts the example host as a separate dotnet process without the base assembly and reads its
 * standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Ralsatix;
using UnityEditor;
using UnityEngine;
using Xunit;

namespace Tests {
    /// <summary>A DLC's Version class made for another base version (3.1.0.2) than the installed 3.2.0.2.</summary>
    public static class Old_DLC_Version {
        public const int WANTS_BASE_VERSION_BREAKING = 3, WANTS_BASE_VERSION_FEATURE = 1, WANTS_BASE_VERSION_MINOR = 0, WANTS_BASE_VERSION_PATCH = 2;
        /// <summary>
        /// Appears in the warning as the old DLC's own version, v3.1.0.0.
        /// </summary>
        public static string VERSION_STR = "3.1.0.0";
    }

    public class Start_Up_Tests {
        /// <summary>
        /// The names are inserted into window titles, getting-started texts, dialogs and error
        /// messages, so each test checks both DLCs the same way.
        /// </summary>
        static readonly string[] DLCS = { "Focus", "Screenspace" };

        /// <summary>The screen of the window `title` in Host.draw()'s text, null when it is not drawn.</summary>
        public static string window(string screen, string title) {
            // Each window starts with a header of the form "=== title ===" followed by a newline;
            // if no such header exists, the window was not drawn.
            int at = screen.IndexOf($"=== {title} ===\n");
            if (at < 0) return null;
            // The window ends where the next header begins, or at the end of the text if it is the
            // last one. For "=== A ===\nx\n=== B ===", window A is "=== A ===\nx".
            int end = screen.IndexOf("\n=== ", at + 1);
            return screen.Substring(at, (end < 0 ? screen.Length : end) - at);
        }

        static void has_lines(string screen, params string[] lines) {
            Assert.NotNull(screen);
            // Assert.Contains on two strings checks for a substring, so each expected line only
            // has to appear somewhere in the window.
            foreach (var l in lines) Assert.Contains(l, screen);
        }

        [Fact]
        public void first_start_opens_each_getting_started_window_once_and_finds_the_dlcs() {
            Editor_Project.open();
            string screen = Host.draw();
            has_lines(window(screen, "ObdaRel Hypno"), "ObdaRel Hypno - Getting Started", "[Quick Start Video]", "[Video Index]",
                "[Manual]", "The top bar: Look for ObdaRel/Hypno Eyes 3/Manual", "[Website]", "[Discord]", "[Twitter]");
            foreach (var dlc in DLCS)
                has_lines(window(screen, "ObdaRel Hypno " + dlc), $"ObdaRel Hypno {dlc} DLC - Getting Started",
                    $"Thank you for purchasing the ObdaRel Hypno {dlc} DLC Shader.",
                    "Here are some resources to help you get started using it:", "[Quick Start Video]", "[Tutorial Playlist]",
                    "You can find more tutorials and documentation in the manual.", "The manual can be accessed anytime via:",
                    "The top bar: Look for ObdaRel/Hypno Eyes 3/Manual", "The 'Manual' button on any hypno material editor.",
                    $"You can find a showcase of materials in \"ObdaRel/Hypno Eyes 3 {dlc} DLC/");
            // the base is loaded: neither DLC reports it missing
            Assert.DoesNotContain("[dialog]", Editor_Project.printed);
            // Both asserts search the whole printed log, so any dialog or error from any source
            // fails the test.
            Assert.DoesNotContain("[error]", Editor_Project.printed);
            Assert.True(Focus_DLC.has_dlc() && Screenspace_DLC.has_dlc());
            Assert.Equal(BelreNo.Version.VERSION_STR, Focus_DLC.get_dlc_version_string());
            Assert.Equal(RenmeTec.Version.VERSION_STR, Screenspace_DLC.get_dlc_version_string());

            // On reopen no getting-started window should appear, so these windows show only on the
            // first start.
            Editor_Project.open(reopen: true);
            Assert.DoesNotContain("Getting Started", Host.draw());
        }

        [Fact]
        public void dlc_getting_started_buttons_open_their_videos() {
            Editor_Project.open();
            Host.draw();
            // the most recently drawn window first: Screenspace, then Focus
            Assert.True(Gui_Engine.click("Quick Start Video", 0) && Gui_Engine.click("Tutorial Playlist", 0));
            Assert.True(Gui_Engine.click("Quick Start Video", 1) && Gui_Engine.click("Tutorial Playlist", 1));
            // Substring(7) removes the "[open] " prefix, which is exactly seven characters, and
            // keeps the opened address.
            var opened = Editor_Project.printed.Split('\n').Where(l => l.StartsWith("[open] ")).Select(l => l.Substring(7).Trim());
            // The order follows the clicks: the two Screenspace buttons at index 0 come first,
            // then the two Focus buttons at index 1.
            Assert.Equal(new[] {
                "https://www.youtube.com/watch?v=XXXXXXXXXXX", "https://www.youtube.com/playlist?list=PLXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",
                "https://www.youtube.com/watch?v=b7wE9uL8PlU", "https://www.youtube.com/playlist?list=PLEaEK5uFqd01lLsBuB3fOLinSxkeBh1yb",
            }, opened);
        }

        [Fact]
        public void base_getting_started_buttons_open_the_video_the_manual_and_the_links() {
            Editor_Project.open();
            // Closing both DLC windows leaves the base window as the only match for a click
            // without an index.
            Host.close_window("ObdaRel Hypno Focus");
            Host.close_window("ObdaRel Hypno Screenspace");
            Host.draw();
            Assert.True(Gui_Engine.click("Quick Start Video"));
            Assert.Contains("[open] https://www.youtube.com/watch?v=VmN2TjVCWko", Editor_Project.printed);
            Assert.True(Gui_Engine.click("Discord"));
            Assert.Contains("[open] https://discord.vendor.example", Editor_Project.printed);
            Assert.Equal("vfhe3-icon-discord", UI.icon_discord?.name);
            // The manual window must not be open before the button is pressed, so the check that
            // follows shows that the click opened it.
            Assert.False(EditorWindow.HasOpenInstances<Manual_Window>());
            Assert.True(Gui_Engine.click("Manual"));
            Assert.NotNull(window(Host.draw(), "VF Hypno 3 | Documentation"));
            var manual = EditorWindow.GetWindow<Manual_Window>();
            // A freshly opened manual has no active topic; pressing "Video Index" must set the
            // topic.
            Assert.Null(manual.active_topic);
            Assert.True(Gui_Engine.click("Video Index"));
            // The cast to Action makes both values delegates, which are compared by target and
            // method.
            Assert.Equal((Action)manual.tutorial_videos, manual.active_topic);
        }

        [Fact]
        public void dlc_version_warning_shows_only_for_a_dlc_made_for_another_base() {
            Editor_Project.open();
            var old = new DLC_Info("Old DLC", typeof(Old_DLC_Version).FullName);
            // The named type does not exist, so this DLC counts as not installed.
            var none = new DLC_Info("No DLC", "Tests.No_Such_Version");
            var owner = new object();
            // Neither installed DLC nor the missing one may draw anything, so the combined text
            // must be empty.
            Assert.Equal("", Gui_Engine.draw(owner, new Rect(0, 0, 500, 300), () => {
                Focus_DLC.show_version_mismatch_warnings_if_needed();
                Screenspace_DLC.show_version_mismatch_warnings_if_needed();
                none.show_version_mismatch_warnings_if_needed();
            }));
            Assert.False(none.has_dlc());
            Assert.Contains("(Warning) The Old DLC v3.1.0.0 was made for the base package v3.1.0.2, but the installed base package is v3.2.0.2.",
                Gui_Engine.draw(owner, new Rect(0, 0, 500, 300), old.show_version_mismatch_warnings_if_needed));
        }

        /// <summary>
        /// The base assembly is always loaded in this process, so the example host runs without it: its
        /// files are copied to a folder without ObdaRel_Hypno_3_Editor.dll and without its deps file.
        /// </summary>
        [Fact]
        public void dlc_start_up_without_the_base_assembly_shows_its_error() {
            // A fresh GUID folder in "N" format, 32 hex digits without hyphens, keeps repeated or
            // parallel runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "hypno_tests", Guid.NewGuid().ToString("N")), host = Path.Combine(dir, "host");
            Directory.CreateDirectory(host);
            // The list leaves out the base editor assembly and its deps file, so the host cannot
            // load that assembly.
            foreach (var f in new[] { "Example_Host.dll", "Example_Host.runtimeconfig.json", "Unity.dll", "BelreNo.dll", "RenmeTec.dll", "License_Server.dll" })
                File.Copy(Path.Combine(AppContext.BaseDirectory, f), Path.Combine(host, f));
            // The script contains only "quit", so the host ends after starting up.
            File.WriteAllText(Path.Combine(dir, "script"), "quit\n");
            var run = new ProcessStartInfo("dotnet") { WorkingDirectory = Editor_Project.repo(), RedirectStandardOutput = true };
            // ArgumentList passes each path as its own argument, so spaces in temporary paths need
            // no quoting.
            foreach (var a in new[] { Path.Combine(host, "Example_Host.dll"), Path.Combine(dir, "project"), Path.Combine(dir, "script") }) run.ArgumentList.Add(a);
            using var p = Process.Start(run);
            // Reading all output before WaitForExit keeps a full output pipe from blocking the
            // child process.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.DoesNotContain("=== ObdaRel Hypno ===", output);
            foreach (var dlc in DLCS) {
                // Each DLC must show its own dialog and its own error naming that DLC.
                Assert.Contains($"[dialog] ObdaRel Hypno {dlc}\n  Could not find the hypno eyes base package!", output);
                Assert.Contains($"[error] Could not find the base hypno eyes package! You must have it installed to use the {dlc} DLC.", output);
            }
        }
    }
}
