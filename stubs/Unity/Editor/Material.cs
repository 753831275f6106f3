// Stand-in for the Unity editor (UnityEditor part): Shader parsed from .shader text, Material kept in the
// stand-in's own plain .mat format, MaterialProperty.
// .shader: the name from `Shader "..."`, the Properties block (`[Attr] _Name ("Display", Type) = default`;
// Float, Int (float-backed, as in Unity), Integer, Range(a,b), Color, Vector, 2D/3D/Cube/...; the attributes
// HideInInspector, PerRendererData, NoScaleOffset, Normal, HDR, Gamma, MainTexture, MainColor become flags, others
// are ignored), the SubShader's own `Tags { "K" = "V" }`, `CustomEditor "Class"`, `Fallback "Name"`.
// .mat, one item per line, values the material sets itself (the rest come from the parent, then the shader):
//   shader: <guid>            parent: <guid> (variants)    render_queue: <int> (-1 = the shader's)
//   keywords: A B (no line: the parent's, else none)      tag <Name>: <value>
//   float <_Name>: <v>        color <_Name>: r,g,b,a        vector <_Name>: x,y,z,w
//   texture <_Name>: <guid> (empty = none)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEditor;
using UnityEngine.Rendering;

namespace UnityEngine {
    /// <summary>
    /// Shader.load turns .shader text into property, tag, custom-editor and fallback data. Material
    /// reads first look at the material's own overrides, then its parent; floats and vectors then
    /// fall back to the shader's property defaults, so a variant sees every value it does not set
    /// itself. The setters mark the material dirty, to_text and read round-trip that state, and
    /// same_as compares two materials through to_text plus texture references. MaterialProperty
    /// reads from the first material among its targets and writes to all of them, recording each
    /// through Undo.record under one new group.
    /// </summary>
    public class Shader : Object {
        internal class Prop {
            public string name, description, texture_default = "";
            public ShaderPropertyType type;
            public ShaderPropertyFlags flags;
            public Vector4 value;
            public Vector2 range;
        }
        internal List<Prop> props = new();
        internal Dictionary<string, string> tags = new();
        internal string custom_editor, fallback;
        public int renderQueue { get; private set; } = 2000;
        internal Shader() { }

        static readonly CultureInfo IC = CultureInfo.InvariantCulture;
        const string PROP = @"(?<attr>(?:\[[^\]]*\]\s*)*)(?<name>[A-Za-z_]\w*)\s*\(\s*""(?<desc>[^""]*)""\s*,\s*(?<type>\w+)\s*" +
            @"(?:\(\s*(?<a>[^,)]*),(?<b>[^)]*)\))?\s*\)\s*=\s*(?<def>""[^""]*""\s*\{[^}]*\}|\([^)]*\)|[-+0-9.eE]+)";

        internal static float num(string s) => float.Parse(s.Trim(), NumberStyles.Float, IC);
        internal static Vector4 vec(string s) {
            var p = s.Trim('(', ')', ' ').Split(',').Select(x => x.Trim() == "" ? 0 : num(x)).Concat(new float[4]).ToArray();
            return new Vector4(p[0], p[1], p[2], p[3]);
        }
        static string find(string t, string rx) { var m = Regex.Match(t, rx); return m.Success ? m.Groups[1].Value : null; }
        /// <summary>Own: the text inside the braces that open at `open` (an index of '{').</summary>
        static string block(string t, int open) {
            for (int i = open, depth = 0; i < t.Length; i++)
                if (t[i] == '{') depth++;
                else if (t[i] == '}' && --depth == 0) return t.Substring(open + 1, i - open - 1);
            return t.Substring(open + 1);
        }
        static string strip_comments(string s) {
            var b = new StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                char c = s[i];
                if (c == '"') { int e = s.IndexOf('"', i + 1); e = e < 0 ? s.Length - 1 : e; b.Append(s, i, e - i + 1); i = e; }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '/') { while (i < s.Length && s[i] != '\n') i++; b.Append('\n'); }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 1; b.Append(' '); }
                else b.Append(c);
            }
            return b.ToString();
        }

        /// <summary>Own: (re)reads this shader from .shader source text.</summary>
        internal void load(string source) {
            var t = strip_comments(source);
            name = find(t, @"\bShader\s+""([^""]*)""") ?? "";
            custom_editor = find(t, @"\bCustomEditor\s+""([^""]*)""");
            fallback = find(t, @"(?i)\bFallback\s+""([^""]*)""");
            props.Clear();
            tags.Clear();
            var pm = Regex.Match(t, @"\bProperties\s*\{");
            foreach (Match m in Regex.Matches(pm.Success ? block(t, pm.Index + pm.Length - 1) : "", PROP)) {
                string type = m.Groups["type"].Value, def = m.Groups["def"].Value.Trim();
                var p = new Prop { name = m.Groups["name"].Value, description = m.Groups["desc"].Value };
                foreach (Match a in Regex.Matches(m.Groups["attr"].Value, @"\[\s*(\w+)\s*\]"))
                    if (Enum.TryParse(a.Groups[1].Value, out ShaderPropertyFlags f)) p.flags |= f;
                p.type = type switch {
                    "Color" => ShaderPropertyType.Color, "Vector" => ShaderPropertyType.Vector, "Range" => ShaderPropertyType.Range,
                    "Integer" => ShaderPropertyType.Int, "Float" or "Int" => ShaderPropertyType.Float, _ => ShaderPropertyType.Texture
                };
                if (p.type == ShaderPropertyType.Range) p.range = new Vector2(num(m.Groups["a"].Value), num(m.Groups["b"].Value));
                if (p.type == ShaderPropertyType.Texture) p.texture_default = find(def, @"""([^""]*)""");
                else p.value = def.StartsWith("(") ? vec(def) : new Vector4(num(def), 0, 0, 0);
                props.Add(p);
            }
            var sm = Regex.Match(t, @"\bSubShader\s*\{");
            var sub = sm.Success ? block(t, sm.Index + sm.Length - 1) : "";
            foreach (Match m in Regex.Matches(sub, @"\bTags\s*\{")) {
                var before = sub.Substring(0, m.Index);
                if (before.Count(c => c == '{') != before.Count(c => c == '}')) continue;
                foreach (Match kv in Regex.Matches(block(sub, m.Index + m.Length - 1), @"""([^""]*)""\s*=\s*""([^""]*)"""))
                    tags[kv.Groups[1].Value] = kv.Groups[2].Value;
                break;
            }
            renderQueue = queue_of(tags.GetValueOrDefault("Queue"));
        }
        static int queue_of(string q) {
            if (q == null) return 2000;
            var m = Regex.Match(q, @"^\s*([A-Za-z]*)\s*([+-]\s*\d+)?\s*$");
            if (!m.Success) return 2000;
            int b = m.Groups[1].Value switch { "Background" => 1000, "AlphaTest" => 2450, "Transparent" => 3000, "Overlay" => 4000, _ => 2000 };
            var off = m.Groups[2].Value.Replace(" ", "");
            if (m.Groups[1].Value == "") return off == "" ? 2000 : int.Parse(off, IC);
            return b + (off == "" ? 0 : int.Parse(off, IC));
        }
        internal string tag(string t, bool fallbacks) =>
            tags.TryGetValue(t, out var v) ? v : fallbacks && fallback != null && fallback != name ? Find(fallback)?.tag(t, true) : null;
        internal Prop prop(string n) => props.Find(p => p.name == n);

        /// <summary>
        /// Looks only through the shaders that AssetDatabase.all() yields, while Unity's
        /// Shader.Find also finds built-in shaders.
        /// </summary>
        public static Shader Find(string name) => AssetDatabase.all().OfType<Shader>().FirstOrDefault(s => s.name == name);
        public int GetPropertyCount() => props.Count;
        public string GetPropertyName(int propertyIndex) => props[propertyIndex].name;
        public ShaderPropertyType GetPropertyType(int propertyIndex) => props[propertyIndex].type;
        /// <summary>
        /// In this stub this gives the x component of the stored default for any property type,
        /// where Unity throws when the property is neither Float nor Range.
        /// </summary>
        public float GetPropertyDefaultFloatValue(int propertyIndex) => props[propertyIndex].value.x;
        /// <summary>
        /// In this stub this returns the stored default for any property type, where Unity throws
        /// when the property is neither Color nor Vector.
        /// </summary>
        public Vector4 GetPropertyDefaultVectorValue(int propertyIndex) => props[propertyIndex].value;
        public int FindPropertyIndex(string propertyName) => props.FindIndex(p => p.name == propertyName);
    }

    public class Material : Object {
        Shader shader_;
        Material parent_;
        internal int queue = -1;
        internal string[] keywords; // null: the parent's (none without a parent)
        internal Dictionary<string, float> floats = new();
        internal Dictionary<string, Vector4> vectors = new();
        internal Dictionary<string, Texture> textures = new();
        internal Dictionary<string, string> tags = new();
        /// <summary>Own: changed since it was last written to its .mat file.</summary>
        internal bool dirty;

        internal Material() { }
        public Material(Shader shader) => shader_ = shader;
        public Material(Material source) { copy_from(source); name = source.name; }
        internal void copy_from(Material s) {
            (shader_, parent_, queue, keywords) = (s.shader_, s.parent_, s.queue, s.keywords?.ToArray());
            (floats, vectors, textures, tags) = (new(s.floats), new(s.vectors), new(s.textures), new(s.tags));
        }

        public Shader shader {
            get => shader_;
            set { if (value != shader_) queue = -1; shader_ = value; dirty = true; }
        }
        public Material parent {
            get => parent_;
            set {
                if (value == null && parent_ != null) {
                    var flat = new Material(parent_);
                    flat.parent = null;
                    foreach (var kv in flat.floats) floats.TryAdd(kv.Key, kv.Value);
                    foreach (var kv in flat.vectors) vectors.TryAdd(kv.Key, kv.Value);
                    foreach (var kv in flat.textures) textures.TryAdd(kv.Key, kv.Value);
                    foreach (var kv in flat.tags) tags.TryAdd(kv.Key, kv.Value);
                    keywords ??= flat.keywords;
                    if (queue < 0) queue = flat.queue;
                }
                else if (value != null) shader_ = value.shader_;
                parent_ = value;
                dirty = true;
            }
        }
        public bool isVariant => parent_ != null;
        public int renderQueue {
            get => queue >= 0 ? queue : parent_ != null ? parent_.renderQueue : shader_ != null ? shader_.renderQueue : 2000;
            set { queue = value; dirty = true; }
        }
        public string[] shaderKeywords {
            get => (keywords ?? parent_?.shaderKeywords ?? new string[0]).ToArray();
            set { keywords = value.Distinct().ToArray(); dirty = true; }
        }
        public void EnableKeyword(string keyword) { if (!IsKeywordEnabled(keyword)) shaderKeywords = shaderKeywords.Append(keyword).ToArray(); }
        public void DisableKeyword(string keyword) { if (IsKeywordEnabled(keyword)) shaderKeywords = shaderKeywords.Where(k => k != keyword).ToArray(); }
        public bool IsKeywordEnabled(string keyword) => shaderKeywords.Contains(keyword);

        string override_tag(string t) => tags.TryGetValue(t, out var v) ? v : parent_?.override_tag(t);
        public string GetTag(string tag, bool searchFallbacks, string defaultValue = "") =>
            override_tag(tag) ?? shader_?.tag(tag, searchFallbacks) ?? defaultValue;
        public void SetOverrideTag(string tag, string val) {
            if (string.IsNullOrEmpty(val)) tags.Remove(tag); else tags[tag] = val;
            dirty = true;
        }

        public float GetFloat(string name) =>
            floats.TryGetValue(name, out var v) ? v : parent_ != null ? parent_.GetFloat(name) : shader_?.prop(name)?.value.x ?? 0;
        public void SetFloat(string name, float value) { floats[name] = value; dirty = true; }
        public Vector4 GetVector(string name) =>
            vectors.TryGetValue(name, out var v) ? v : parent_ != null ? parent_.GetVector(name) : shader_?.prop(name)?.value ?? new Vector4(0, 0, 0, 0);
        public void SetVector(string name, Vector4 value) { vectors[name] = value; dirty = true; }
        public Color GetColor(string name) => GetVector(name);
        public void SetColor(string name, Color value) => SetVector(name, value);
        public Texture GetTexture(string name) => textures.TryGetValue(name, out var v) ? v : parent_?.GetTexture(name);
        public void SetTexture(string name, Texture value) { textures[name] = value; dirty = true; }

        static string f(float v) => v.ToString("R", CultureInfo.InvariantCulture);
        static string guid(Object o) => AssetDatabase.AssetPathToGUID(AssetDatabase.GetAssetPath(o));
        /// <summary>Own: the .mat text of this material.</summary>
        internal string to_text() {
            var b = new StringBuilder();
            void line(string s) => b.Append(s).Append('\n');
            IEnumerable<KeyValuePair<string, T>> sorted<T>(Dictionary<string, T> d) => d.OrderBy(kv => kv.Key, StringComparer.Ordinal);
            line("shader: " + guid(shader_));
            if (parent_ != null) line("parent: " + guid(parent_));
            line("render_queue: " + queue);
            if (keywords != null) line("keywords: " + string.Join(" ", keywords));
            foreach (var kv in sorted(tags)) line($"tag {kv.Key}: {kv.Value}");
            foreach (var kv in sorted(floats)) line($"float {kv.Key}: {f(kv.Value)}");
            foreach (var kv in sorted(vectors)) {
                var v = kv.Value;
                line($"{(shader_?.prop(kv.Key)?.type == ShaderPropertyType.Color ? "color" : "vector")} {kv.Key}: {f(v.x)},{f(v.y)},{f(v.z)},{f(v.w)}");
            }
            foreach (var kv in sorted(textures)) line($"texture {kv.Key}: {(kv.Value == null ? "" : guid(kv.Value))}");
            return b.ToString();
        }
        /// <summary>Own: (re)reads this material from .mat text.</summary>
        internal void read(string text) {
            (shader_, parent_, queue, keywords) = (null, null, -1, null);
            floats.Clear(); vectors.Clear(); textures.Clear(); tags.Clear();
            foreach (var raw in text.Split('\n')) {
                int c = raw.IndexOf(':');
                if (c < 0) continue;
                var key = raw.Substring(0, c).Trim().Split(' ', 2);
                string val = raw.Substring(c + 1).Trim(), n = key.Length > 1 ? key[1].Trim() : "";
                switch (key[0]) {
                    case "shader": shader_ = AssetDatabase.load_guid(val) as Shader; break;
                    case "parent": parent_ = AssetDatabase.load_guid(val) as Material; break;
                    case "render_queue": queue = int.Parse(val, CultureInfo.InvariantCulture); break;
                    case "keywords": keywords = val.Split(' ', StringSplitOptions.RemoveEmptyEntries); break;
                    case "tag": tags[n] = val; break;
                    case "float": floats[n] = Shader.num(val); break;
                    case "color": case "vector": vectors[n] = Shader.vec(val); break;
                    case "texture": textures[n] = val == "" ? null : AssetDatabase.load_guid(val) as Texture; break;
                }
            }
            dirty = false;
        }
        /// <summary>Own: same values as `other` (texture objects compared by reference).</summary>
        internal bool same_as(Material o) =>
            to_text() == o.to_text() && textures.All(kv => o.textures.TryGetValue(kv.Key, out var t) && t == kv.Value);
    }
}

namespace UnityEditor {
    public class MaterialProperty {
        public enum PropType { Color, Vector, Float, Range, Texture, Int }
        [Flags]
        public enum PropFlags { None = 0, HideInInspector = 1, PerRendererData = 2, NoScaleOffset = 4, Normal = 8, HDR = 16, Gamma = 32, NonModifiableTextureData = 64 }

        public UnityEngine.Object[] targets { get; internal set; } = new UnityEngine.Object[0];
        public string name { get; internal set; } = "";
        public string displayName { get; internal set; } = "";
        public PropType type { get; internal set; } = PropType.Float;
        public PropFlags flags { get; internal set; }
        public UnityEngine.Vector2 rangeLimits { get; internal set; }
        // a property without targets keeps its value here
        float float_value;
        UnityEngine.Vector4 vector_value;
        UnityEngine.Texture texture_value;

        IEnumerable<UnityEngine.Material> mats => targets.OfType<UnityEngine.Material>();
        UnityEngine.Material first => mats.FirstOrDefault();
        /// <summary>Own: writes to every target, recording them for undo as one step (as Unity's property setters do).</summary>
        void write(Action<UnityEngine.Material> set) {
            int group = Undo.new_group();
            foreach (var m in mats) {
                Undo.record(m, group);
                set(m);
            }
        }
        public float floatValue {
            get => first?.GetFloat(name) ?? float_value;
            set { float_value = value; write(m => m.SetFloat(name, value)); }
        }
        public int intValue { get => (int)floatValue; set => floatValue = value; }
        public UnityEngine.Vector4 vectorValue {
            get => first?.GetVector(name) ?? vector_value;
            set { vector_value = value; write(m => m.SetVector(name, value)); }
        }
        public UnityEngine.Color colorValue { get => vectorValue; set => vectorValue = value; }
        public UnityEngine.Texture textureValue {
            get => first != null ? first.GetTexture(name) : texture_value;
            set { texture_value = value; write(m => m.SetTexture(name, value)); }
        }
        public bool hasMixedValue => mats.Select(m => type == PropType.Texture ? m.GetTexture(name)
            : type is PropType.Color or PropType.Vector ? m.GetVector(name) : (object)m.GetFloat(name)).Distinct().Count() > 1;
    }
}
