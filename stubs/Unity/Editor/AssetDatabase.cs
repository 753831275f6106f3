// Stand-in for the Unity editor (UnityEditor part): AssetDatabase over a project folder on disk, AssetImporter,
// TextureImporter (+ its enums), AssetPostprocessor, and UnityEngine.Resources (it needs the asset database).
// Assets live under `Assets/` and `Packages/<name>/`; paths are project-relative with '/'. Every file there gets a
// `<file>.meta` (made when missing): `fileFormatVersion: 2`, `guid: <32 hex>`, and, once an importer has been saved,
// a section `<ImporterType>:` with one `  <setting>: <value>` line per setting (bools 1/0, enums by name, strings as
// JSON strings). Imported kinds: .shader -> Shader, .mat -> Material, .png -> Texture2D, .obj -> Mesh; other files
// (.cginc, .cs, ...) only get a GUID. Each path keeps one object: a re-import reads the file into that object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor {
    public static class AssetDatabase {
        internal static string root = Path.GetFullPath(".").Replace('\\', '/');
        static Dictionary<string, string> guid_of = new(), path_of_guid = new();
        static Dictionary<string, Object> assets = new();
        static Dictionary<Object, string> path_of = new();
        static Dictionary<string, AssetImporter> importers = new();

        /// <summary>Own: forgets everything, then gives GUIDs to and imports every file of the project at `project`.</summary>
        internal static void open(string project) {
            root = Path.GetFullPath(project).Replace('\\', '/').TrimEnd('/');
            guid_of.Clear(); path_of_guid.Clear(); assets.Clear(); path_of.Clear(); importers.Clear();
            var files = new List<string>();
            void walk(string dir) {
                foreach (var f in Directory.GetFiles(dir).OrderBy(x => x, StringComparer.Ordinal))
                    if (!Path.GetFileName(f).StartsWith(".") && !f.EndsWith(".meta")) files.Add(rel(f));
                foreach (var d in Directory.GetDirectories(dir).OrderBy(x => x, StringComparer.Ordinal))
                    if (!Path.GetFileName(d).StartsWith(".") && !d.EndsWith("~")) walk(d);
            }
            if (Directory.Exists(abs("Assets"))) walk(abs("Assets"));
            if (Directory.Exists(abs("Packages"))) foreach (var d in Directory.GetDirectories(abs("Packages")).OrderBy(x => x, StringComparer.Ordinal)) walk(d);
            foreach (var f in files) register(f);
            foreach (var f in files) get(f);
        }
        internal static string rel(string path) {
            if (string.IsNullOrEmpty(path)) return "";
            var p = path.Replace('\\', '/');
            if (Path.IsPathRooted(p)) {
                var full = Path.GetFullPath(p).Replace('\\', '/');
                if (full.StartsWith(root + "/")) p = full.Substring(root.Length + 1);
            }
            return p.StartsWith("./") ? p.Substring(2) : p;
        }
        internal static string abs(string p) => root + "/" + p;
        static bool in_project(string p) => p.StartsWith("Assets/") || p.StartsWith("Packages/") && p.IndexOf('/', 9) > 0;
        internal static Dictionary<string, string> read_meta(string p) {
            var d = new Dictionary<string, string>();
            if (File.Exists(abs(p) + ".meta"))
                foreach (var l in File.ReadAllLines(abs(p) + ".meta")) {
                    int c = l.IndexOf(':');
                    if (c > 0) d[l.Substring(0, c).Trim()] = l.Substring(c + 1).Trim();
                }
            return d;
        }
        /// <summary>Own: gives the file at `p` its GUID, from its .meta or a new one (a GUID already taken gets replaced).</summary>
        static void register(string p) {
            if (guid_of.ContainsKey(p)) return;
            var g = read_meta(p).GetValueOrDefault("guid");
            if (g == null || path_of_guid.ContainsKey(g)) {
                g = Guid.NewGuid().ToString("N");
                File.WriteAllText(abs(p) + ".meta", $"fileFormatVersion: 2\nguid: {g}\n");
            }
            guid_of[p] = g;
            path_of_guid[g] = p;
        }
        internal static void write_meta(string p, AssetImporter imp) {
            var lines = new List<string> { "fileFormatVersion: 2", "guid: " + guid_of[p], imp.GetType().Name + ":" };
            foreach (var pr in AssetImporter.settings(imp.GetType())) {
                var v = pr.GetValue(imp);
                lines.Add($"  {pr.Name}: " + (v is bool b ? (b ? "1" : "0") : v is string s ? JsonSerializer.Serialize(s) : v.ToString()));
            }
            File.WriteAllText(abs(p) + ".meta", string.Join("\n", lines) + "\n");
        }
        internal static AssetImporter importer(string path) {
            var p = rel(path);
            if (!guid_of.ContainsKey(p)) return null;
            if (importers.TryGetValue(p, out var imp)) return imp;
            // Only .png gets a TextureImporter here and every other file a plain AssetImporter,
            // whereas Unity returns a type-specific importer, such as ShaderImporter for a .shader
            // or ModelImporter for an .obj, and a TextureImporter for other image formats too.
            imp = Path.GetExtension(p).ToLowerInvariant() == ".png" ? new TextureImporter() : new AssetImporter();
            imp.assetPath = p;
            var meta = read_meta(p);
            foreach (var pr in AssetImporter.settings(imp.GetType()))
                if (meta.TryGetValue(pr.Name, out var v)) {
                    var t = pr.PropertyType;
                    pr.SetValue(imp, t == typeof(bool) ? v == "1" : t == typeof(string) ? JsonSerializer.Deserialize<string>(v) : Enum.Parse(t, v));
                }
            return importers[p] = imp;
        }
        static Object get(string p) => assets.TryGetValue(p, out var o) ? o : guid_of.ContainsKey(p) ? import_file(p) : null;
        internal static Object load_guid(string g) => path_of_guid.TryGetValue(g ?? "", out var p) ? get(p) : null;
        internal static IEnumerable<Object> all() => assets.Values.ToList();
        static Object import_file(string p) {
            assets.TryGetValue(p, out var old);
            Object o;
            try {
                switch (Path.GetExtension(p).ToLowerInvariant()) {
                    case ".shader":
                        var s = old as Shader ?? new Shader();
                        s.load(File.ReadAllText(abs(p)));
                        o = s;
                        break;
                    case ".mat":
                        var m = old as Material ?? new Material();
                        assets[p] = m; path_of[m] = p;
                        m.read(File.ReadAllText(abs(p)));
                        o = m;
                        break;
                    case ".png":
                        var t = Texture2D.load_png(File.ReadAllBytes(abs(p)));
                        if (old is Texture2D ot && ot.width == t.width && ot.height == t.height) { ot.SetPixels(t.GetPixels()); ot.Apply(); t = ot; }
                        var ti = (TextureImporter)importer(p);
                        t.wrapMode = ti.wrapMode;
                        t.alphaIsTransparency = ti.alphaIsTransparency;
                        o = t;
                        break;
                    case ".obj": o = Mesh.load_obj(File.ReadAllText(abs(p))); break;
                    default: return null;
                }
            } catch (Exception e) {
                Debug.LogError($"Could not import '{p}': {e.Message}");
                return null;
            }
            if (o is not Shader) o.name = Path.GetFileNameWithoutExtension(p);
            if (old != null && old != o) path_of.Remove(old);
            assets[p] = o;
            path_of[o] = p;
            return o;
        }
        static void postprocess(string[] imported, string[] deleted) {
            // The moved and moved-from arrays are always empty here, while Unity fills them when
            // assets are moved or renamed.
            var none = new string[0];
            foreach (var t in Host.types().Where(t => t.IsSubclassOf(typeof(AssetPostprocessor))))
                Host.guard(() => t.GetMethod("OnPostprocessAllAssets", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(null, new object[] { imported, deleted, none, none }));
        }
        internal static void save(Material m) {
            File.WriteAllText(abs(path_of[m]), m.to_text());
            m.dirty = false;
        }
        internal static Object resource(string path, Type type) {
            foreach (var p in guid_of.Keys.OrderBy(x => x, StringComparer.Ordinal).ToList()) {
                int i = p.LastIndexOf("/Resources/");
                var name = i < 0 ? null : p.Substring(i + 11);
                if (name != null && name.Substring(0, name.Length - Path.GetExtension(name).Length) == path && get(p) is Object o && type.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        public static string GetAssetPath(Object assetObject) => assetObject is not null && path_of.TryGetValue(assetObject, out var p) ? p : "";
        public static string AssetPathToGUID(string path) => guid_of.GetValueOrDefault(rel(path)) ?? "";
        public static string GUIDToAssetPath(string guid) => path_of_guid.GetValueOrDefault(guid ?? "") ?? "";
        public static Object LoadAssetAtPath(string assetPath, Type type) => get(rel(assetPath)) is Object o && type.IsInstanceOfType(o) ? o : null;
        public static T LoadAssetAtPath<T>(string assetPath) where T : Object => LoadAssetAtPath(assetPath, typeof(T)) as T;
        /// <summary>Filter words: `t:Type` (the asset's type or a base type; several are or-ed), others match the file name.</summary>
        public static string[] FindAssets(string filter) {
            var words = filter.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var types = words.Where(w => w.StartsWith("t:")).Select(w => w.Substring(2)).ToList();
            bool type_ok(Type t) => types.Count == 0 || types.Any(n => { for (var x = t; x != null; x = x.BaseType) if (x.Name == n) return true; return false; });
            // A file with no imported object, such as a .cs or .cginc, is never in assets and so
            // never found, while Unity's FindAssets also matches such assets by name.
            return assets.Where(kv => kv.Value is not null && type_ok(kv.Value.GetType())
                    && words.Where(w => !w.StartsWith("t:")).All(w => Path.GetFileNameWithoutExtension(kv.Key).Contains(w, StringComparison.OrdinalIgnoreCase)))
                .Select(kv => kv.Key).OrderBy(p => p, StringComparer.Ordinal).Select(p => guid_of[p]).ToArray();
        }
        public static void ImportAsset(string path) {
            var p = rel(path);
            if (!in_project(p) || !File.Exists(abs(p))) return;
            register(p);
            importers.Remove(p);
            import_file(p);
            postprocess(new[] { p }, new string[0]);
        }
        public static bool DeleteAsset(string path) {
            var p = rel(path);
            // Only files are registered, so a folder path returns false here, whereas Unity's
            // DeleteAsset also deletes a folder with its contents.
            if (!guid_of.Remove(p, out var g)) return false;
            File.Delete(abs(p));
            File.Delete(abs(p) + ".meta");
            path_of_guid.Remove(g);
            importers.Remove(p);
            if (assets.Remove(p, out var o) && o is not null) path_of.Remove(o);
            postprocess(new string[0], new[] { p });
            return true;
        }
        /// <summary>The stand-in creates material assets (.mat) only.</summary>
        public static void CreateAsset(Object asset, string path) {
            var p = rel(path);
            var m = asset as Material ?? throw new ArgumentException("the Unity stand-in creates only material assets", nameof(asset));
            Directory.CreateDirectory(Path.GetDirectoryName(abs(p)));
            if (assets.TryGetValue(p, out var old)) path_of.Remove(old);
            m.name = Path.GetFileNameWithoutExtension(p);
            assets[p] = m;
            path_of[m] = p;
            save(m);
            register(p);
            postprocess(new[] { p }, new string[0]);
        }
        /// <summary>Writes every changed material to its .mat file.</summary>
        public static void SaveAssets() {
            // Only materials are written; Unity's SaveAssets writes every unsaved asset change,
            // not just materials.
            foreach (var m in path_of.Keys.OfType<Material>().Where(m => m.dirty).ToList()) save(m);
        }
    }

    public class AssetImporter : Object {
        public string assetPath { get; internal set; }
        public string userData { get; set; } = "";
        /// <summary>Own: the settings kept in the .meta (public settable properties of the importer classes).</summary>
        internal static IEnumerable<PropertyInfo> settings(Type t) => t.GetProperties().Where(p => p.GetSetMethod() != null
            && typeof(AssetImporter).IsAssignableFrom(p.DeclaringType)).OrderBy(p => p.Name, StringComparer.Ordinal);
        public static AssetImporter GetAtPath(string path) => AssetDatabase.importer(path);
        public void SaveAndReimport() {
            AssetDatabase.write_meta(assetPath, this);
            AssetDatabase.ImportAsset(assetPath);
        }
    }

    public enum TextureImporterCompression { Uncompressed = 0, Compressed = 1, CompressedHQ = 2, CompressedLQ = 3 }
    public enum TextureImporterAlphaSource { None = 0, FromInput = 1, FromGrayScale = 2 }
    public enum TextureImporterMipFilter { BoxFilter = 0, KaiserFilter = 1 }

    public class TextureImporter : AssetImporter {
        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
        public bool isReadable { get; set; }
        public TextureImporterCompression textureCompression { get; set; } = TextureImporterCompression.Compressed;
        public TextureImporterAlphaSource alphaSource { get; set; } = TextureImporterAlphaSource.FromInput;
        public bool mipmapEnabled { get; set; } = true;
        public bool streamingMipmaps { get; set; }
        public TextureImporterMipFilter mipmapFilter { get; set; } = TextureImporterMipFilter.BoxFilter;
        public bool alphaIsTransparency { get; set; }
    }

    /// <summary>Subclasses' static OnPostprocessAllAssets(imported, deleted, moved, movedFrom) runs after imports and deletions.</summary>
    public class AssetPostprocessor { }
}

namespace UnityEngine {
    public static class Resources {
        public static T Load<T>(string path) where T : Object => UnityEditor.AssetDatabase.resource(path, typeof(T)) as T;
    }
}
