// Stand-in for the Unity editor (UnityEditor part): EditorPrefs, InternalEditorUtility, EditorApplication,
// InitializeOnLoad, MenuItem, Selection, Undo, EditorUtility, EditorJsonUtility.
// EditorPrefs are kept in `<preferences folder>/EditorPrefs.txt`, one `key<TAB>value` a line.
// Dialogs print `[dialog] Title`, the message lines indented, then the buttons and the answer; a two-button dialog
// answers with the next queued answer (Host.queue_dialog), the first button when none is queued; a one-button
// dialog takes no answer from the queue. File panels return the next queued path (Host.queue_file), "" when none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditorInternal {
    public static class InternalEditorUtility {
        public static string unityPreferencesFolder { get; internal set; } = Path.Combine(Path.GetTempPath(), "Unity_Stand_In", "Preferences");
    }
}

namespace UnityEditor {
    public static class EditorPrefs {
        static Dictionary<string, string> values = new();
        static string file => Path.Combine(UnityEditorInternal.InternalEditorUtility.unityPreferencesFolder, "EditorPrefs.txt");
        /// <summary>Own: re-reads the preferences file.</summary>
        internal static void load() {
            values.Clear();
            if (File.Exists(file))
                foreach (var l in File.ReadAllLines(file)) {
                    int t = l.IndexOf('\t');
                    if (t > 0) values[l.Substring(0, t)] = l.Substring(t + 1);
                }
        }
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetBool(string key, bool value) {
            values[key] = value ? "1" : "0";
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value));
        }
    }

    public static class EditorApplication {
        public delegate void CallbackFunction();
        /// <summary>Raised by the host on every editor tick (Host.tick).</summary>
        public static CallbackFunction update;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InitializeOnLoadAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class MenuItem : Attribute {
        public string menuItem;
        public bool validate;
        public int priority;
        public MenuItem(string itemName) : this(itemName, false) { }
        public MenuItem(string itemName, bool isValidateFunction) : this(itemName, isValidateFunction, 1000) { }
        public MenuItem(string itemName, bool isValidateFunction, int priority) {
            menuItem = itemName;
            validate = isValidateFunction;
            this.priority = priority;
        }
    }

    public static class Selection {
        public static Object[] objects { get; set; } = new Object[0];
        public static Object activeObject {
            get => objects.Length > 0 ? objects[0] : null;
            set => objects = value is null ? new Object[0] : new[] { value };
        }
    }

    public static class Undo {
        public delegate void UndoRedoCallback();
        /// <summary>Raised by the host after it has restored a snapshot (Host.undo).</summary>
        public static UndoRedoCallback undoRedoPerformed;
        /// <summary>Own: snapshots of recorded materials, oldest first (at most 200); one group is one undo step.</summary>
        internal static List<(Material material, Material snapshot, int group)> records = new();
        static int groups;
        internal static int new_group() => ++groups;
        internal static void record(Material m, int group) {
            records.Add((m, new Material(m), group));
            if (records.Count > 200) records.RemoveAt(0);
        }
        public static void RecordObject(Object objectToUndo, string name) {
            if (objectToUndo is Material m) record(m, new_group());
        }
    }

    public static class EditorUtility {
        internal static Queue<bool> dialog_answers = new();
        internal static Queue<string> file_answers = new();
        static void print(string s) => Stand_In_Log.write(s);
        public static bool DisplayDialog(string title, string message, string ok, string cancel = "") {
            bool answer = string.IsNullOrEmpty(cancel) || (dialog_answers.Count > 0 ? dialog_answers.Dequeue() : true);
            print("[dialog] " + title);
            foreach (var l in message.Split('\n')) print("  " + l);
            print($"  [{ok}]" + (string.IsNullOrEmpty(cancel) ? "" : $" [{cancel}]") + " -> " + (answer ? ok : cancel));
            return answer;
        }
        public static void DisplayProgressBar(string title, string info, float progress) => print($"[progress] {title}: {info} ({progress * 100:0}%)");
        public static void ClearProgressBar() => print("[progress] done");
        public static void OpenWithDefaultApp(string fileName) => print("[open] " + fileName);
        static string file_panel(string title) {
            var path = file_answers.Count > 0 ? file_answers.Dequeue() : "";
            print($"[file panel] {title} -> {path}");
            return path;
        }
        public static string OpenFilePanel(string title, string directory, string extension) => file_panel(title);
        public static string SaveFilePanel(string title, string directory, string defaultName, string extension) => file_panel(title);
        public static void SetDirty(Object target) { if (target is Material m) m.dirty = true; }
    }

    public static class EditorJsonUtility {
        public static string ToJson(object obj) => JsonUtility.ToJson(obj);
        public static void FromJsonOverwrite(string json, object objectToOverwrite) => JsonUtility.FromJsonOverwrite(json, objectToOverwrite);
    }
}
