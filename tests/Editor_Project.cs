using System;
using System.IO;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using Xunit;

// The stand-in editor is one static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>
    /// A fresh Unity project for a test: the three packages installed into Packages/ as the example
    /// host installs them, the sample assets, opened and started in the stand-in editor. Everything
    /// printed (windows, dialogs, URLs, logs) is kept in `output`.
    /// </summary>
    public static class Editor_Project {
        public static readonly Assembly[] PACKAGES = {
            typeof(Ralsatix.UI).Assembly, typeof(BelreNo.Autoload).Assembly, typeof(RenmeTec.Autoload).Assembly,
        };
        public static StringWriter output;
        public static string path, prefs;

        public static string repo() {
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Hypno_Eyes.sln"))) return d.FullName;
            throw new DirectoryNotFoundException("no checkout above " + AppContext.BaseDirectory);
        }

        /// <summary>Opens a new project (or `reopen` the same one with its preferences) and starts the packages.</summary>
        public static string open(bool reopen = false) {
            if (!reopen) {
                var root = Path.Combine(Path.GetTempPath(), "hypno_tests", Guid.NewGuid().ToString("N"));
                path = Path.Combine(root, "project");
                prefs = Path.Combine(root, "prefs");
                string repo_path = repo();
                copy(Path.Combine(repo_path, "Ralsatix"), Path.Combine(path, "Packages", "gay.shader.hypno"));
                copy(Path.Combine(repo_path, "BelreNo"), Path.Combine(path, "Packages", "gay.shader.hypno.focus"));
                copy(Path.Combine(repo_path, "RenmeTec"), Path.Combine(path, "Packages", "gay.shader.hypno.screenspace"));
                copy(Path.Combine(repo_path, "example", "sample_project", "Assets"), Path.Combine(path, "Assets"));
            }
            output = new StringWriter();
            Host.output = output;
            Host.open_project(path, prefs);
            Host.start(PACKAGES);
            return path;
        }

        public static string printed => output.ToString();

        /// <summary>The inspector's context over these materials, as shader_editor gets it behind its licence check.</summary>
        public static Ralsatix.Editor_Context context(Ralsatix.Shader_Variant variant, params Material[] mats) {
            var editor = ScriptableObject.CreateInstance<MaterialEditor>();
            typeof(Editor).GetProperty("targets").SetValue(editor, mats); // the host's (internal) setter
            return Ralsatix.UI.get_context(editor, MaterialEditor.GetMaterialProperties(mats), variant);
        }

        static void copy(string from, string to) {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
                if (!file.EndsWith(".csproj")) File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (var dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) is not ("bin" or "obj")) copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
