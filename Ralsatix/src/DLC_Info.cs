using System;
using System.Linq;
using System.Reflection;
using UnityEditor;

namespace Ralsatix {
    /// <summary>
    /// What the base package knows of one DLC. The DLCs are assemblies that this one does not
    /// reference, so their Version class is found by its full name among the loaded assemblies.
    /// </summary>
    public class DLC_Info {
        public readonly string title;
        public readonly string version_type_name;
        /// <summary>
        /// The DLC's Version class, or null when the DLC is not loaded.
        /// </summary>
        public Type version_type;
        bool initialized;

        static readonly string[] VERSION_PARTS = { "BREAKING", "FEATURE", "MINOR", "PATCH" };

        public DLC_Info(string title, string version_type_name) {
            this.title = title;
            this.version_type_name = version_type_name;
        }

        public void init() {
            version_type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(version_type_name, false))
                .FirstOrDefault(t => t != null);
            initialized = true;
        }

        public bool has_dlc() {
            if (!initialized) {
                init();
            }
            return version_type != null;
        }

        /// <summary>
        /// A public static (or const) field of the DLC's Version class; null when it is missing.
        /// </summary>
        object version_field(string name) {
            if (!has_dlc()) {
                return null;
            }
            return version_type.GetField(name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
        }

        public string version_string() {
            return version_field("VERSION_STR") as string ?? "unknown";
        }

        /// <summary>
        /// Warns when the DLC was made for another base version than this one (any of the four
        /// parts differs, or the DLC does not say).
        /// </summary>
        public void show_version_mismatch_warnings_if_needed() {
            if (!has_dlc()) {
                return;
            }
            var wanted = VERSION_PARTS.Select(part => version_field("WANTS_BASE_VERSION_" + part)).ToArray();
            var have = new object[] { Version.VERSION_BREAKING, Version.VERSION_FEATURE, Version.VERSION_MINOR, Version.VERSION_PATCH };
            if (wanted.SequenceEqual(have)) {
                return;
            }
            EditorGUILayout.HelpBox(
                $"The {title} v{version_string()} was made for the base package v{string.Join(".", wanted.Select(w => w ?? "?"))}, " +
                $"but the installed base package is v{Version.VERSION_STR}.\nPlease update both packages to their latest versions.",
                MessageType.Warning);
        }
    }

    public static class Focus_DLC {
        public static readonly DLC_Info info = new DLC_Info("Focus DLC", "BelreNo.Version");

        public static void init_dlc_info() { info.init(); }
        public static bool has_dlc() { return info.has_dlc(); }
        public static string get_dlc_version_string() { return info.version_string(); }
        public static void show_version_mismatch_warnings_if_needed() { info.show_version_mismatch_warnings_if_needed(); }
    }

    public static class Screenspace_DLC {
        public static readonly DLC_Info info = new DLC_Info("Screenspace DLC", "RenmeTec.Version");

        public static void init_dlc_info() { info.init(); }
        public static bool has_dlc() { return info.has_dlc(); }
        public static string get_dlc_version_string() { return info.version_string(); }
        public static void show_version_mismatch_warnings_if_needed() { info.show_version_mismatch_warnings_if_needed(); }
    }
}
