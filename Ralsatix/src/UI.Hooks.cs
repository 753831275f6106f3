using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;
using UnityEngine.Rendering;

namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// A static method marked with this runs on every EditorApplication.update (Editor_Hooks
        /// subscribes it at start-up).
        /// </summary>
        [AttributeUsage(AttributeTargets.Method)]
        public class EditorApplicationUpdateAttribute : Attribute {
        }

        /// <summary>
        /// Watches the selected material between editor updates. Editor_Hooks creates one of each
        /// subclass at start-up and runs it on every update: the flags are set, then post_logic.
        /// </summary>
        public abstract class Inspector_Watcher_Base {
            // The watched material or one of its values changed since the previous update, including a switch to another material.
            public static bool did_change;
            // A value of the same watched material changed since the previous update (a real edit).
            public static bool deep_did_change;
            // More than one selected material changed its values in this update.
            public static bool did_multi_user_change;

            Material previous_target;
            Dictionary<Material, object[]> previous_values = new Dictionary<Material, object[]>();

            public abstract void post_logic();

            public void update() {
                var watched = target;
                var values = new Dictionary<Material, object[]>();
                foreach (var mat in Selection.objects.OfType<Material>().Append(watched).Where(m => m != null)) {
                    values[mat] = snapshot(mat);
                }
                bool changed(Material mat) {
                    return previous_values.TryGetValue(mat, out var old) && !old.SequenceEqual(values[mat]);
                }

                deep_did_change = watched != null && watched == previous_target && changed(watched);
                did_change = watched != previous_target || deep_did_change;
                did_multi_user_change = values.Keys.Count(changed) > 1;

                previous_target = watched;
                previous_values = values;
                post_logic();
            }

            /// <summary>
            /// The shader and the value of each of its properties.
            /// </summary>
            static object[] snapshot(Material mat) {
                var shader = mat.shader;
                var values = new List<object> { shader };
                int count = shader == null ? 0 : shader.GetPropertyCount();
                for (int i = 0; i < count; i++) {
                    var name = shader.GetPropertyName(i);
                    switch (shader.GetPropertyType(i)) {
                        case ShaderPropertyType.Color: values.Add(mat.GetColor(name)); break;
                        case ShaderPropertyType.Vector: values.Add(mat.GetVector(name)); break;
                        case ShaderPropertyType.Texture: values.Add(mat.GetTexture(name)); break;
                        default: values.Add(mat.GetFloat(name)); break;
                    }
                }
                return values.ToArray();
            }
        }

        /// <summary>
        /// The selected material, or null when the selection is not a material.
        /// </summary>
        public static Material target {
            get { return Selection.activeObject as Material; }
        }

        /// <summary>
        /// The asset GUID of a material, or null for none or a material that is not an asset.
        /// </summary>
        public static string lookup_material_guid(Material mat) {
            var path = mat == null ? null : AssetDatabase.GetAssetPath(mat);
            return string.IsNullOrEmpty(path) ? null : AssetDatabase.AssetPathToGUID(path);
        }
    }

    /// <summary>
    /// Start-up of the editor hooks. Running it again (a domain reload) replaces the watchers and
    /// keeps each update method subscribed once.
    /// </summary>
    [InitializeOnLoad]
    public static class Editor_Hooks {
        static List<UI.Inspector_Watcher_Base> watchers;

        static Editor_Hooks() {
            // Material variants are a 2022 editor feature; Dynamic_Linking reaches it through these.
            Dynamic_Linking.is_material_variant_impl = m => m.isVariant;
            Dynamic_Linking.get_material_variant_parent_impl = m => m.parent;
            Dynamic_Linking.set_material_variant_parent_impl = (m, p) => m.parent = p;

            // A start-up can bring other assemblies, so the suite editor is looked for again.
            UI.searched_suite_editor = false;

            var types = typeof(UI).Assembly.GetTypes();
            var methods = types
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                .Where(m => m.IsDefined(typeof(UI.EditorApplicationUpdateAttribute), false));
            foreach (var method in methods) {
                subscribe((EditorApplication.CallbackFunction)Delegate.CreateDelegate(typeof(EditorApplication.CallbackFunction), method));
            }

            watchers = types
                .Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(UI.Inspector_Watcher_Base)))
                .Select(t => (UI.Inspector_Watcher_Base)Activator.CreateInstance(t))
                .ToList();
            subscribe(run_watchers);
        }

        static void subscribe(EditorApplication.CallbackFunction callback) {
            EditorApplication.update -= callback;
            EditorApplication.update += callback;
        }

        static void run_watchers() {
            foreach (var watcher in watchers) {
                watcher.update();
            }
        }
    }
}
