// Stand-in for the Unity editor (UnityEditor part): Host, the editor's own side (own code, not Unity API), used by
// the example host and the tests: opens a project, starts the loaded package assemblies ([InitializeOnLoad],
// [MenuItem]), ticks EditorApplication.update, draws the open windows and the material inspector as text, selects,
// imports, undoes, answers dialogs and file panels, creates materials. Every printed line goes through
// Stand_In_Log; changed materials are saved to their .mat files when a command ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor {
    public static class Host {
        static List<Assembly> assemblies = new();
        static HashSet<Type> started = new();
        static Dictionary<string, MethodInfo> menus = new(), validators = new();
        static MaterialEditor editor;
        static ShaderGUI shader_gui;
        static Shader shader_gui_for;

        public static TextWriter output { get => Stand_In_Log.output; set => Stand_In_Log.output = value; }

        internal static IEnumerable<Type> types() => assemblies.SelectMany(a => {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        });
        /// <summary>Runs `a`; an exception is logged, as the editor does.</summary>
        internal static void guard(Action a) {
            try { a(); } catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
        }
        /// <summary>Calls the parameterless instance method `method` of `o` if its class (or a base) has one.</summary>
        internal static void call(object o, string method) {
            for (var t = o.GetType(); t != null; t = t.BaseType) {
                var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { guard(() => m.Invoke(o, null)); return; }
            }
        }
        static string print(string header, string text) {
            var lines = new[] { header }.Concat(text.Replace("\r", "").TrimEnd('\n').Split('\n').Where(l => l != "")).ToList();
            lines.ForEach(Stand_In_Log.write);
            return string.Join("\n", lines) + "\n";
        }
        static T distinct<T>(T d) where T : Delegate => d == null ? null : (T)Delegate.Combine(d.GetInvocationList().Distinct().ToArray());
        static void save() => AssetDatabase.SaveAssets();

        /// <summary>
        /// Resets the editor's state (windows, selection, inspector, undo, queues), sets the preferences folder and
        /// reloads EditorPrefs from it, Application.dataPath = project/Assets, the current directory = project, then
        /// gives GUIDs to and imports every file under Assets/ and Packages/*/.
        /// </summary>
        public static void open_project(string project_path, string preferences_folder) {
            foreach (var w in EditorWindow.open) Gui_Engine.forget(w);
            EditorWindow.open.Clear();
            if (editor != null) Gui_Engine.forget(editor);
            (editor, shader_gui, shader_gui_for) = (null, null, null);
            Selection.objects = new Object[0];
            Undo.records.Clear();
            EditorUtility.dialog_answers.Clear();
            EditorUtility.file_answers.Clear();
            UnityEditorInternal.InternalEditorUtility.unityPreferencesFolder = Path.GetFullPath(preferences_folder);
            Directory.CreateDirectory(preferences_folder);
            EditorPrefs.load();
            var root = Path.GetFullPath(project_path);
            Directory.CreateDirectory(Path.Combine(root, "Assets"));
            Application.set_data_path(Path.Combine(root, "Assets"));
            Directory.SetCurrentDirectory(root);
            AssetDatabase.open(root);
        }
        /// <summary>
        /// Remembers the package assemblies, collects their [MenuItem]s and runs the static constructors of their
        /// [InitializeOnLoad] types: again on a later start, as after a domain reload (the same handler subscribed
        /// twice to EditorApplication.update or Undo.undoRedoPerformed is kept once).
        /// </summary>
        public static void start(IEnumerable<Assembly> assemblies) {
            Host.assemblies = assemblies.Distinct().ToList();
            menus.Clear();
            validators.Clear();
            foreach (var t in types())
                foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    foreach (var a in m.GetCustomAttributes<MenuItem>()) (a.validate ? validators : menus)[a.menuItem] = m;
            foreach (var t in types().Where(t => t.IsDefined(typeof(InitializeOnLoadAttribute), false)).ToList())
                guard(() => {
                    if (started.Add(t)) RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                    else if (t.TypeInitializer != null) {
                        // TypeInitializer.Invoke no longer re-runs a static constructor on .NET 10: call it from IL
                        var rerun = new DynamicMethod("reload_" + t.Name, null, Type.EmptyTypes, t.Module, true);
                        var il = rerun.GetILGenerator();
                        il.Emit(OpCodes.Call, t.TypeInitializer);
                        il.Emit(OpCodes.Ret);
                        rerun.Invoke(null, null);
                    }
                });
            EditorApplication.update = distinct(EditorApplication.update);
            Undo.undoRedoPerformed = distinct(Undo.undoRedoPerformed);
            save();
        }
        /// <summary>Runs the menu item at `path` (unless its validate function says no); false when there is none.</summary>
        public static bool run_menu(string path) {
            if (!menus.TryGetValue(path, out var m)) return false;
            if (validators.TryGetValue(path, out var v) && v.Invoke(null, null) is false) return false;
            guard(() => m.Invoke(null, null));
            save();
            return true;
        }
        public static void tick() {
            guard(() => EditorApplication.update?.Invoke());
            save();
        }
        /// <summary>Draws every open window and popup under a line `=== title ===`, prints and returns the text.</summary>
        public static string draw() {
            var b = new StringBuilder();
            foreach (var w in EditorWindow.open.ToList()) {
                if (!EditorWindow.open.Contains(w)) continue;
                var s = w.draw_size();
                w.repaint_asked = false;
                var text = Gui_Engine.draw(w, new Rect(0, 0, s.x, s.y), () => call(w, "OnGUI"));
                b.Append(print($"=== {w.titleContent.text} ===", text));
            }
            save();
            return b.ToString();
        }
        /// <summary>
        /// Draws the material inspector of the selected materials under `=== Inspector: names ===`: the ShaderGUI
        /// named by the first material's shader CustomEditor, else every property. The same selection keeps its
        /// MaterialEditor.
        /// </summary>
        public static string inspector() {
            var mats = Selection.objects.OfType<Material>().ToArray();
            if (editor != null && !editor.targets.SequenceEqual(mats)) {
                Gui_Engine.forget(editor);
                editor = null;
            }
            if (mats.Length == 0) return "";
            bool fresh = editor == null;
            if (fresh) {
                editor = ScriptableObject.CreateInstance<MaterialEditor>();
                editor.targets = mats;
            }
            var shader = mats[0].shader;
            if (fresh || shader_gui_for != shader) {
                var name = shader?.custom_editor;
                var t = name == null ? null : types().FirstOrDefault(x => x.FullName == name) ?? types().FirstOrDefault(x => x.Name == name);
                shader_gui = t != null && t.IsSubclassOf(typeof(ShaderGUI)) ? (ShaderGUI)Activator.CreateInstance(t) : null;
                shader_gui_for = shader;
            }
            var gui = shader_gui;
            var text = Gui_Engine.draw(editor, new Rect(0, 0, 500, 2000), () => guard(() => {
                var props = MaterialEditor.GetMaterialProperties(editor.targets);
                if (gui != null) gui.OnGUI(editor, props); else editor.PropertiesDefaultGUI(props);
            }));
            var result = print($"=== Inspector: {string.Join(", ", mats.Select(m => m.name))} ===", text);
            save();
            return result;
        }
        /// <summary>Selects the assets at these project paths (paths that load nothing are left out).</summary>
        public static void select(params string[] asset_paths) {
            Selection.objects = asset_paths.Select(p => AssetDatabase.LoadAssetAtPath(p, typeof(Object))).Where(o => o is not null).ToArray();
            save();
        }
        public static void import(string asset_path) {
            AssetDatabase.ImportAsset(asset_path);
            save();
        }
        /// <summary>
        /// Undoes the latest recorded step that changed something (restores its snapshots; the steps after it
        /// changed nothing), then raises Undo.undoRedoPerformed.
        /// </summary>
        public static void undo() {
            var records = Undo.records;
            int i = records.FindLastIndex(r => !r.snapshot.same_as(r.material));
            int start = i < 0 ? 0 : records.FindIndex(r => r.group == records[i].group);
            foreach (var r in records.Skip(start).Where(r => i >= 0 && r.group == records[i].group).Reverse()) {
                r.material.copy_from(r.snapshot);
                r.material.dirty = true;
            }
            records.RemoveRange(start, records.Count - start);
            guard(() => Undo.undoRedoPerformed?.Invoke());
            save();
        }
        public static void queue_dialog(bool answer) => EditorUtility.dialog_answers.Enqueue(answer);
        public static void queue_file(string path) => EditorUtility.file_answers.Enqueue(path);
        /// <summary>A new material on the shader named `shader_name`, saved at `asset_path`; null (logged) when there is no such shader.</summary>
        public static Material create_material(string asset_path, string shader_name) {
            var shader = Shader.Find(shader_name);
            if (shader == null) {
                Debug.LogError($"No shader named '{shader_name}'");
                return null;
            }
            var m = new Material(shader);
            AssetDatabase.CreateAsset(m, asset_path);
            return m;
        }
        /// <summary>Closes the open window or popup with this title; false when none is open.</summary>
        public static bool close_window(string title) {
            var w = EditorWindow.open.FirstOrDefault(x => x.titleContent.text == title);
            w?.Close();
            save();
            return w != null;
        }
    }
}
