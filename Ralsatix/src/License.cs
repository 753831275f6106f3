using UnityEditor;

namespace Ralsatix {
    /// <summary>
    /// The licence check of one product. Every call asks the licence server; its answer is not
    /// kept, so nothing lets a later call past a refusal.
    /// </summary>
    public sealed class License_Check {
        public readonly string product;

        public License_Check(string product) {
            this.product = product;
        }

        /// <summary>
        /// Whether the product's editor UI may be drawn. When refused it says so in one line.
        /// </summary>
        public bool can_use_ui() {
            if (License_Server.Server.verify(product, out _)) {
                return true;
            }
            EditorGUILayout.HelpBox($"No licence was verified for {product}.", MessageType.Warning);
            return false;
        }

        /// <summary>
        /// Whether materials of the product may be locked or unlocked. When refused it shows one
        /// dialog with the server's reason.
        /// </summary>
        public bool can_upload() {
            if (License_Server.Server.verify(product, out string reason)) {
                return true;
            }
            EditorUtility.DisplayDialog(product, $"No licence was verified for {product}, so materials cannot be locked or unlocked.\n\n{reason}", "OK");
            return false;
        }
    }

    public static class Base_License {
        static readonly License_Check check = new License_Check("ObdaRel Hypno Shader 3");

        public static bool can_use_ui() { return check.can_use_ui(); }
        public static bool can_upload() { return check.can_upload(); }
    }

    public static class Focus_DLC_License {
        static readonly License_Check check = new License_Check("ObdaRel Hypno Focus DLC");

        public static bool can_use_ui() { return check.can_use_ui(); }
        public static bool can_upload() { return check.can_upload(); }
    }

    public static class Screenspace_DLC_License {
        static readonly License_Check check = new License_Check("ObdaRel Hypno Screenspace DLC");

        public static bool can_use_ui() { return check.can_use_ui(); }
        public static bool can_upload() { return check.can_upload(); }
    }
}
